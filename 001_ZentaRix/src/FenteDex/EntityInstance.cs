using System.Collections.Generic;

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
        private List<Transform> mBones = new List<Transform>();

        /// <summary>
        /// Set when the shown object is the default stand-in model, not the entity's own.
        /// </summary>
        public bool isDefault = false;

        /// <summary>
        /// The id GetBoneIDByName gives for a bone the object does not have.
        /// </summary>
        public const int NO_BONE = 255;

        public GameObject InstanceObject
        {
            get { return mInstanceObject; }
        }

        public bool Empty()
        {
            return mInstanceObject == null;
        }

        public BoxCollider Boxcollider
        {
            get { return mInstanceObject != null ? mInstanceObject.GetComponent<BoxCollider>() : null; }
        }

        public SkinnedMeshRenderer[] Renderers
        {
            get { return mInstanceObject != null ? mInstanceObject.GetComponentsInChildren<SkinnedMeshRenderer>() : new SkinnedMeshRenderer[0]; }
        }

        /// <summary>
        /// Bones are the transforms under the shown object, numbered in depth-first order as found
        /// when the object was cast.
        /// </summary>
        public int GetBoneIDByName(string name)
        {
            for (int i = 0; i < mBones.Count && i < NO_BONE; i++)
            {
                if (mBones[i] != null && mBones[i].name == name)
                {
                    return i;
                }
            }
            return NO_BONE;
        }

        public Transform GetBoneByID(int id)
        {
            return id >= 0 && id < mBones.Count ? mBones[id] : null;
        }

        public Transform GetBoneByName(string name)
        {
            return GetBoneByID(GetBoneIDByName(name));
        }

        public void SetMaterialShader(Shader shader)
        {
            SkinnedMeshRenderer[] renderers = Renderers;
            for (int i = 0; i < renderers.Length; i++)
            {
                Material[] materials = renderers[i].materials;
                for (int m = 0; materials != null && m < materials.Length; m++)
                {
                    materials[m].shader = shader;
                }
            }
        }

        public void SetMaterialTexture(string property, Texture texture)
        {
            SkinnedMeshRenderer[] renderers = Renderers;
            for (int i = 0; i < renderers.Length; i++)
            {
                Material[] materials = renderers[i].materials;
                for (int m = 0; materials != null && m < materials.Length; m++)
                {
                    materials[m].SetTexture(property, texture);
                }
            }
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
            mBones.Clear();
            if (obj == null)
            {
                return;
            }
            CollectBones(obj.transform);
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
            mBones.Clear();
            return obj;
        }

        private void CollectBones(Transform parent)
        {
            for (int i = 0; i < parent.childCount; i++)
            {
                Transform child = parent.GetChild(i);
                mBones.Add(child);
                CollectBones(child);
            }
        }
    }
}
