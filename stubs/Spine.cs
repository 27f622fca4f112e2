// Stand-in for the Spine runtime, which no package registry serves: the animation track entry and
// the delegate type that AnimationState's start, end and complete events take.
namespace Spine
{
    public class TrackEntry
    {
    }

    public class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);
    }
}
