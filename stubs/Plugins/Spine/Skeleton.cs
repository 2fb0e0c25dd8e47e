// Stands in for the Spine runtime's Spine.Skeleton and Spine.Bone: the tint colour and the bones' rotation as the
// code sets and reads them. Bones are found by name, made on their first look-up (setup rotation 0).
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
    public class Skeleton
    {
        private readonly Dictionary<string, Bone> bones = new Dictionary<string, Bone>();

        public Skeleton(SkeletonData data)
        {
            Data = data;
            R = G = B = A = 1f;
        }

        public SkeletonData Data { get; private set; }

        public float R { get; set; }
        public float G { get; set; }
        public float B { get; set; }
        public float A { get; set; }

        public void SetColor(Color color)
        {
            R = color.r;
            G = color.g;
            B = color.b;
            A = color.a;
        }

        public Bone FindBone(string boneName)
        {
            Bone bone;
            if (!bones.TryGetValue(boneName, out bone))
            {
                bone = new Bone();
                bones.Add(boneName, bone);
            }
            return bone;
        }

        public void SetToSetupPose()
        {
            foreach (Bone bone in bones.Values)
            {
                bone.SetToSetupPose();
            }
        }
    }

    public class Bone
    {
        public float Rotation { get; set; }

        public void SetToSetupPose()
        {
            Rotation = 0f;
        }
    }
}
