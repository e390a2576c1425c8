// A stand-in for the Unity engine, which is not rebuilt here: scripts, their coroutines and timed calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Declares none of the engine's messages: the host finds them on each script by name. Coroutines
    /// and repeated calls go on in scaled time each time the host calls Tick, once a frame.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        class Routine
        {
            public IEnumerator steps;
            public float wait;
            public AsyncOperation load;
        }

        class Repeat
        {
            public Action call;
            public float wait;
            public float rate;
        }

        readonly List<Routine> routines = new List<Routine>();
        readonly List<Repeat> repeats = new List<Repeat>();

        public void StartCoroutine(IEnumerator routine)
        {
            var started = new Routine { steps = routine };
            routines.Add(started);
            Step(started);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            var method = GetType().GetMethod(methodName);
            repeats.Add(new Repeat { call = () => method.Invoke(this, null), wait = time, rate = repeatRate });
        }

        public void Tick()
        {
            foreach (var routine in routines.ToArray())
            {
                if (routine.load != null ? !routine.load.isDone : (routine.wait -= Time.deltaTime) > 0) continue;
                Step(routine);
            }
            foreach (var repeat in repeats)
                for (repeat.wait -= Time.deltaTime; repeat.wait <= 0; repeat.wait += repeat.rate) repeat.call();
        }

        void Step(Routine routine)
        {
            if (!routine.steps.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            var wait = routine.steps.Current as WaitForSeconds;
            routine.wait = wait != null ? wait.seconds : 0;
            routine.load = routine.steps.Current as AsyncOperation;
        }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class AsyncOperation
    {
        public bool isDone;
    }
}
