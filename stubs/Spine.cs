// Stand-in for the Spine runtime that draws the mascots: it keeps the skin, the slot colours and the
// animation on each track, for the host to print; nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
    public class AnimationState
    {
        public readonly Dictionary<int, string> Tracks = new Dictionary<int, string>();

        public void SetAnimation(int trackIndex, string animationName, bool loop)
        {
            Tracks[trackIndex] = animationName + (loop ? " (loop)" : "");
        }
    }

    public class Skeleton
    {
        public readonly Dictionary<string, Color> SlotColors = new Dictionary<string, Color>();

        public string Skin { get; private set; }

        public void SetSkin(string skinName) => Skin = skinName;

        public void SetSlotColor(string slotName, Color color) => SlotColors[slotName] = color;
    }
}

namespace Spine.Unity
{
    public class SkeletonAnimation : MonoBehaviour
    {
        private AnimationState state;

        private Skeleton skeleton;

        public AnimationState AnimationState => state ??= new AnimationState();

        public Skeleton Skeleton => skeleton ??= new Skeleton();
    }
}
