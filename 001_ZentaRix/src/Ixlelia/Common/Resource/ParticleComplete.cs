/*
 * Callback signature receiving a string key and a Unity GameObject.
 */
using UnityEngine;

namespace Ixlelia.Common.Resource
{
    public delegate void ParticleComplete(string key, GameObject gObj);
}
