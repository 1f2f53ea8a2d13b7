/*
 * Runs delayed or repeating callbacks, counted in seconds or frames, plus callbacks called every
 * frame, through one shared instance created on first use. Each Update first advances all timers
 * and fires those whose count reaches their interval, then calls every updator. Both lists are
 * walked as snapshot arrays, so callbacks may add or remove entries in the middle of a frame.
 * Entries added during a frame are first seen on the next one.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Script.Common
{
    /// <summary>
    /// 定时器：按秒或按帧回调（一次或重复），以及每帧调用的更新函数。
    /// Boot.Update每帧调用Update。回调以委托相等（同一实例的同一方法）来移除，
    /// 未注册时移除无影响，回调中移除自己或其他回调也安全。
    /// </summary>
    public class Scheduler
    {
        public delegate void OnScheduler();

        private class Timer
        {
            public OnScheduler callback;
            public bool isFrame;
            public float interval;
            public float count;
            public bool repeat;
            public bool removed;
        }

        private static Scheduler _instance;

        public static Scheduler Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new Scheduler();
                }
                return _instance;
            }
        }

        private List<Timer> _timers = new List<Timer>();

        private List<OnScheduler> _updators = new List<OnScheduler>();

        /// <summary>
        /// 按秒计时，repeat为true时每隔seconds秒回调一次
        /// </summary>
        public void AddTimer(float seconds, bool repeat, OnScheduler callback)
        {
            _timers.Add(new Timer { callback = callback, interval = seconds, repeat = repeat });
        }

        /// <summary>
        /// 按帧计时，frames帧后回调
        /// </summary>
        public void AddFrame(uint frames, bool repeat, OnScheduler callback)
        {
            // The frame count becomes the interval, so frames 3 fires on the third Update that
            // sees the timer, when count reaches 3.
            _timers.Add(new Timer { callback = callback, isFrame = true, interval = frames, repeat = repeat });
        }

        public void AddUpdator(OnScheduler callback)
        {
            _updators.Add(callback);
        }

        public void RemoveTimer(OnScheduler callback)
        {
            foreach (Timer timer in _timers)
            {
                if (timer.callback == callback)
                {
                    // Flagging first stops the snapshot of a running Update from firing an entry
                    // that has already been taken out of the list.
                    timer.removed = true;
                }
            }
            _timers.RemoveAll(t => t.removed);
        }

        public void RemoveUpdator(OnScheduler callback)
        {
            _updators.RemoveAll(u => u == callback);
        }

        public void Update()
        {
            float deltaTime = Time.deltaTime;
            // Copies are walked, so callbacks may add or remove; an entry removed by an earlier
            // callback of this frame is skipped.
            foreach (Timer timer in _timers.ToArray())
            {
                if (timer.removed)
                {
                    continue;
                }
                timer.count += timer.isFrame ? 1 : deltaTime;
                if (timer.count < timer.interval)
                {
                    continue;
                }
                if (timer.repeat)
                {
                    // The remainder is kept: with interval 0.5 and 0.2 s frames, count goes 0.2,
                    // 0.4, 0.6, fires, and restarts at 0.1.
                    timer.count -= timer.interval;
                }
                else
                {
                    timer.removed = true;
                    // A one-shot timer is dropped before its callback runs, so the callback may
                    // re-add itself.
                    _timers.Remove(timer);
                }
                timer.callback();
            }
            foreach (OnScheduler updator in _updators.ToArray())
            {
                if (_updators.Contains(updator))
                {
                    updator();
                }
            }
        }
    }
}
