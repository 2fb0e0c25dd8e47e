// Stands in for the Spine runtime's Spine.AnimationState, Spine.TrackEntry and Spine.AnimationStateData: the
// animation playing on each track, its loop flag and time, and the queue behind it. A track's time runs on as
// the skeleton updates; each time an animation reaches its end the Complete callbacks run, a looping one
// starts over and a queued one takes its place when its delay is up. Nothing is posed or drawn.
using System;
using System.Collections.Generic;

namespace Spine
{
    public class AnimationStateData
    {
        public AnimationStateData(SkeletonData skeletonData)
        {
            SkeletonData = skeletonData;
        }

        public SkeletonData SkeletonData { get; private set; }
    }

    public class TrackEntry
    {
        public int TrackIndex { get; internal set; }
        public Animation Animation { get; internal set; }
        public bool Loop { get; set; }
        public float Delay { get; set; }
        public float TrackTime { get; set; }
        public TrackEntry Next { get; internal set; }

        public bool IsComplete
        {
            get { return TrackTime >= Animation.Duration; }
        }

        public event AnimationState.TrackEntryDelegate Complete;

        internal void OnComplete()
        {
            if (Complete != null)
            {
                Complete(this);
            }
        }
    }

    public class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);

        private readonly List<TrackEntry> tracks = new List<TrackEntry>();

        public AnimationState(AnimationStateData data)
        {
            Data = data;
        }

        public AnimationStateData Data { get; private set; }

        public event TrackEntryDelegate Complete;

        public TrackEntry GetCurrent(int trackIndex)
        {
            return trackIndex < tracks.Count ? tracks[trackIndex] : null;
        }

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            TrackEntry entry = NewEntry(trackIndex, animationName, loop);
            SetCurrent(trackIndex, entry);
            return entry;
        }

        /// <summary>
        /// Queues the animation after the last one on the track. A delay of 0 or less counts from the end of
        /// that one (for a looping one, the end of its current loop); on an empty track it plays after delay.
        /// </summary>
        public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay)
        {
            TrackEntry entry = NewEntry(trackIndex, animationName, loop);
            TrackEntry last = GetCurrent(trackIndex);
            if (last == null)
            {
                SetCurrent(trackIndex, entry);
            }
            else
            {
                while (last.Next != null)
                {
                    last = last.Next;
                }
                last.Next = entry;
                if (delay <= 0f)
                {
                    float duration = last.Animation.Duration;
                    if (last.Loop && duration > 0f)
                    {
                        delay += duration * (1 + (int)(last.TrackTime / duration));
                    }
                    else
                    {
                        delay += Math.Max(duration, last.TrackTime);
                    }
                }
            }
            entry.Delay = delay;
            return entry;
        }

        public void ClearTrack(int trackIndex)
        {
            if (trackIndex < tracks.Count)
            {
                tracks[trackIndex] = null;
            }
        }

        public void ClearTracks()
        {
            tracks.Clear();
        }

        /// <summary>Runs the tracks' time on by delta seconds.</summary>
        public void Update(float delta)
        {
            for (int i = 0; i < tracks.Count; i++)
            {
                TrackEntry current = tracks[i];
                if (current == null)
                {
                    continue;
                }
                float step = delta;
                if (current.Delay > 0f)
                {
                    // The first entry of a track waits out its delay before its time runs.
                    current.Delay -= step;
                    if (current.Delay > 0f)
                    {
                        continue;
                    }
                    step = -current.Delay;
                    current.Delay = 0f;
                }
                float before = current.TrackTime;
                current.TrackTime += step;
                float duration = current.Animation.Duration;
                int completions = 0;
                if (current.Loop && duration > 0f)
                {
                    completions = (int)(current.TrackTime / duration) - (int)(before / duration);
                }
                else if (before < duration && current.TrackTime >= duration)
                {
                    completions = 1;
                }
                for (int c = 0; c < completions && GetCurrent(i) == current; c++)
                {
                    current.OnComplete();
                    if (Complete != null)
                    {
                        Complete(current);
                    }
                }
                TrackEntry next = current.Next;
                if (GetCurrent(i) == current && next != null && current.TrackTime >= next.Delay)
                {
                    next.TrackTime = current.TrackTime - next.Delay;
                    next.Delay = 0f;
                    tracks[i] = next;
                }
            }
        }

        private TrackEntry NewEntry(int trackIndex, string animationName, bool loop)
        {
            TrackEntry entry = new TrackEntry();
            entry.TrackIndex = trackIndex;
            entry.Animation = Data.SkeletonData.FindAnimation(animationName);
            entry.Loop = loop;
            return entry;
        }

        private void SetCurrent(int trackIndex, TrackEntry entry)
        {
            while (tracks.Count <= trackIndex)
            {
                tracks.Add(null);
            }
            tracks[trackIndex] = entry;
        }
    }
}
