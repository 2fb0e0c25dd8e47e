// Stands in for Spine-Unity's Spine.Unity.SkeletonRenderer and SkeletonAnimation: the component that holds a
// Skeleton and its AnimationState. Each frame it runs the animation state on by the frame's time (times
// timeScale), poses the bones (with no timelines: their setup pose), then calls UpdateLocal so the code can
// bend bones on top of the pose. No mesh is built.
using System.Runtime.CompilerServices;
using Spine;
using UnityEngine;

namespace Spine.Unity
{
    public delegate void UpdateBonesDelegate(SkeletonRenderer skeletonRenderer);

    public class SkeletonRenderer : MonoBehaviour
    {
        // Each instance makes its own skeleton on first use, as Spine-Unity does. It is kept beside the component,
        // not in a field, so that a clone made by Instantiate makes its own too instead of sharing it.
        private static readonly ConditionalWeakTable<SkeletonRenderer, Skeleton> skeletons =
            new ConditionalWeakTable<SkeletonRenderer, Skeleton>();

        public Skeleton skeleton
        {
            get { return skeletons.GetValue(this, renderer => new Skeleton(new SkeletonData())); }
        }

        public Skeleton Skeleton
        {
            get { return skeleton; }
        }
    }

    public class SkeletonAnimation : SkeletonRenderer
    {
        private static readonly ConditionalWeakTable<SkeletonAnimation, Spine.AnimationState> states =
            new ConditionalWeakTable<SkeletonAnimation, Spine.AnimationState>();

        public float timeScale = 1f;

        public event UpdateBonesDelegate UpdateLocal;

        public Spine.AnimationState state
        {
            get { return states.GetValue(this, animation => new Spine.AnimationState(new AnimationStateData(animation.skeleton.Data))); }
        }

        protected virtual void Update()
        {
            state.Update(Time.deltaTime * timeScale);
            skeleton.SetToSetupPose();
            if (UpdateLocal != null)
            {
                UpdateLocal(this);
            }
        }
    }
}
