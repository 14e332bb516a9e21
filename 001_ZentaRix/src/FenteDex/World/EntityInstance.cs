using UnityEngine;

namespace FenteDex
{
    /// <summary>
    /// The scene object an entity shows itself with. Cast puts a loaded object under the entity
    /// (keeping or taking over its place), UnCast takes it back out, for the object cache. The
    /// position and rotation are the object's; without an object they are only kept here.
    /// </summary>
    public class EntityInstance
    {
        private GameObject mInstanceObject = null;
        private Vector3 mPos = Vector3.zero;
        private Quaternion mRotate = Quaternion.identity;
        private bool mAutoRotate = true;

        public GameObject InstanceObject
        {
            get { return mInstanceObject; }
        }

        public Transform GetTransform()
        {
            return mInstanceObject != null ? mInstanceObject.transform : null;
        }

        public CharacterController CharacterController
        {
            get { return mInstanceObject != null ? mInstanceObject.GetComponent<CharacterController>() : null; }
        }

        public Vector3 Pos
        {
            get { return mInstanceObject != null ? mInstanceObject.transform.position : mPos; }
            set
            {
                mPos = value;
                if (mInstanceObject != null)
                {
                    mInstanceObject.transform.position = value;
                }
            }
        }

        public Quaternion Rotate
        {
            get { return mInstanceObject != null ? mInstanceObject.transform.rotation : mRotate; }
            set
            {
                mRotate = value;
                if (mInstanceObject != null && mAutoRotate)
                {
                    mInstanceObject.transform.rotation = value;
                }
            }
        }

        public Quaternion LocalRotate
        {
            get { return mInstanceObject != null ? mInstanceObject.transform.localRotation : mRotate; }
            set
            {
                mRotate = value;
                if (mInstanceObject != null)
                {
                    mInstanceObject.transform.localRotation = value;
                }
            }
        }

        /// <summary>
        /// While off, setting Rotate leaves the object's rotation alone.
        /// </summary>
        public void SetAutoRotate(bool autoRotate)
        {
            mAutoRotate = autoRotate;
        }

        /// <summary>
        /// Takes obj as the shown object. With keepPos the object is moved to the entity's place
        /// (and turned like it with keepRotate); otherwise the entity takes the object's place.
        /// </summary>
        public void Cast(GameObject obj, bool keepPos, bool keepRotate = false)
        {
            mInstanceObject = obj;
            if (obj == null)
            {
                return;
            }
            if (keepPos)
            {
                obj.transform.position = mPos;
            }
            else
            {
                mPos = obj.transform.position;
            }
            if (keepRotate)
            {
                obj.transform.rotation = mRotate;
            }
            else
            {
                mRotate = obj.transform.rotation;
            }
        }

        /// <summary>
        /// Gives back the shown object (null if none); the place it had is kept.
        /// </summary>
        public GameObject UnCast()
        {
            GameObject obj = mInstanceObject;
            if (obj != null)
            {
                mPos = obj.transform.position;
                mRotate = obj.transform.rotation;
            }
            mInstanceObject = null;
            return obj;
        }
    }
}
