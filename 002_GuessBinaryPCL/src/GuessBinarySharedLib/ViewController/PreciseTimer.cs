/*
 * Abstract stopwatch that measures wall-clock time between DateTime.Now readings, formats it as a
 * chronometer string, and saves and restores itself as XML through DataContractSerializer. Status
 * goes from New to Running on StartTimer, and between Running and Hidden through StopTimerUpdates
 * and ResumeTimerUpdates. It becomes Stopped on StopTimer, or through SetTimeSpan while still New.
 * Derived classes drive the clock by calling OnUpdateChronometer, which also refreshes an attached
 * ScoreManager, and they override the empty hooks _startTimer, _stopTimer and UpdateView. CopyFrom
 * invokes the first two hooks when restored state changes whether the timer runs.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using GuessBinaryShared;

namespace GuessBinarySharedLib.ViewController
{
    [DataContract]
    public abstract class PreciseTimer : IDisposable
    {
        /// <summary>
        /// Hidden counts as running: the clock keeps advancing, so StopTimer and
        /// OnUpdateChronometer treat it like Running.
        /// </summary>
        public bool IsRunning
        {
            get
            {
                return (TimerStatus.Hidden == Status || TimerStatus.Running == Status);
            }
        }
        public ScoreManager TimerScoreManager
        {
            get; set;
        }

        public enum TimerStatus { New, Running, Hidden, Stopped };     // public because of serialization

        /// <summary>
        /// Null until set. OnUpdateChronometer replaces it on each tick while running, and
        /// StopTimer fixes the final value.
        /// </summary>
        [DataMember]
        public virtual TimeSpan? PreciseTimeSpan { get; protected set; }
        [DataMember]
        protected TimerOutputDescriptor Descriptor;

        [DataMember]
        protected TimerStatus Status;
        /// <summary>
        /// Private but marked as data members, so FullStatus carries them and Equals compares them.
        /// </summary>
        [DataMember]
        DateTime _startTime;
        [DataMember]
        DateTime _stopTime;

        /// <summary>
        /// Builds a fresh descriptor on each read. With these formats, 1 h 5 min 7.34 s reads "1:"
        /// followed by "05:07.3".
        /// </summary>
        public static TimerOutputDescriptor DefaultDescriptor
        {
            get
            {
                return new TimerOutputDescriptor
                {
                    ChronoUninitialised = "00:00.0",
                    ChronoFormatHrs = @"{0:h\:}",                        // hh:
                    ChronoFormatBase = @"{0:mm\:ss\.f}"                  // mm:ss.f
                };
            }
        }

        /// <summary>
        /// Only a New timer changes status, to Stopped, so the value gets displayed. For a running
        /// timer, the next tick overwrites the value.
        /// </summary>
        public void SetTimeSpan(TimeSpan? preciseTimeSpan)
        {
            PreciseTimeSpan = preciseTimeSpan;

            if (TimerStatus.New == Status)
            {
                Status = TimerStatus.Stopped;
            }
        }

        protected PreciseTimer(TimerOutputDescriptor descriptor)
        {
            Descriptor = descriptor;
        }

        /// <summary>
        /// Hours appear from 60 minutes on, but the hour format shows TimeSpan.Hours, so whole days
        /// are not shown. Example: 75.45 seconds gives "01:15.4".
        /// </summary>
        public string GetPreciseTimeSpanDescription()
        {
            if (TimerStatus.New == Status || PreciseTimeSpan == null)
            {
                return Descriptor.ChronoUninitialised;
            }
            else
            {
                var timeSpanDesc = "";

                try
                {
                    // hh: 
                    if (PreciseTimeSpan.Value >= new TimeSpan(0, 60, 0))
                    {
                        timeSpanDesc += string.Format(Descriptor.ChronoFormatHrs, PreciseTimeSpan.Value);
                    }

                    // mm:ss.x (drop the milliseconds)
                    timeSpanDesc += TimeSpanDescriber.TruncateFractions(string.Format(Descriptor.ChronoFormatBase, PreciseTimeSpan.Value));
                }
                catch (Exception)
                {
                    timeSpanDesc = "";

                    if (PreciseTimeSpan.Value >= new TimeSpan(0, 60, 0))
                    {
                        timeSpanDesc += PreciseTimeSpan.Value.Hours.ToString() + ":";
                    }

                    timeSpanDesc += 
                        PreciseTimeSpan.Value.Minutes.ToString("00") + ":" +
                        PreciseTimeSpan.Value.Seconds.ToString("00") + "." +
                        (PreciseTimeSpan.Value.Milliseconds / 100).ToString("0");
                }

                return timeSpanDesc;
            }
        }

        public virtual void Dispose()
        {
            StopTimer();
        }
    
        /// <summary>
        /// A New or already Stopped timer is left untouched, so the stop time is taken once; a
        /// Hidden timer can be stopped. The _stopTimer hook is not called here.
        /// </summary>
        public virtual void StopTimer()
        {
            if (TimerStatus.New == Status || TimerStatus.Stopped == Status)
            {
                return;
            }

            Status = TimerStatus.Stopped;
            _stopTime = DateTime.Now;
            PreciseTimeSpan = _stopTime - _startTime;

            UpdateView();
        }

        /// <summary>
        /// Restarts from now in any status and leaves PreciseTimeSpan as it is until the next tick.
        /// The _startTimer hook is not called here.
        /// </summary>
        public virtual void StartTimer()
        {
            _startTime = DateTime.Now;
            Status = TimerStatus.Running;
        }

        protected virtual void _startTimer()
        {

        }

        protected virtual void _stopTimer()
        {

        }

        public virtual void ResumeTimerUpdates()
        {
            if (TimerStatus.Hidden == Status)
            {
                Status = TimerStatus.Running;
            }
        }
        public virtual void StopTimerUpdates()
        {
            if (TimerStatus.Running == Status)
            {
                Status = TimerStatus.Hidden;
            }
        }

        /// <summary>
        /// Elapsed time is always measured from _startTime, so a missed tick loses no accuracy.
        /// Passing true lets the score's view refresh whenever the score changes.
        /// </summary>
        protected virtual void OnUpdateChronometer()
        {
            if (TimerStatus.Running == Status || TimerStatus.Hidden == Status)
            {
                PreciseTimeSpan = DateTime.Now - _startTime;
                if (TimerScoreManager != null)
                {
                    TimerScoreManager.UpdateScore(PreciseTimeSpan.Value, true);
                }
            }
        }

        protected virtual void UpdateView()
        {

        }

        /// <summary>
        /// The getter serialises every data member of the concrete type to an XML string. The
        /// setter parses such a string for the same runtime type and copies it in, ignoring results
        /// that are not a PreciseTimer.
        /// </summary>
        public string FullStatus
        {
            get
            {
                var ser = new DataContractSerializer(GetType());                
                var ms = new System.IO.MemoryStream();
                ser.WriteObject(ms, this);
                ms.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                TextReader tr = new StreamReader(ms);
                return tr.ReadToEnd();
            }
            set
            {
                var rc = Load(value, GetType());
                if (rc != null)
                {
                    CopyFrom(rc);
                }
            }
        }

        /// <summary>
        /// Equality covers the span, both timestamps and the status; Descriptor and
        /// TimerScoreManager are ignored. The runtime types must also match.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }
            else
            {
                PreciseTimer o = (PreciseTimer)obj;

                if (PreciseTimeSpan != o.PreciseTimeSpan)
                {
                    return false;
                }

                if (_startTime != o._startTime)
                {
                    return false;
                }

                if (Status != o.Status)
                {
                    return false;
                }

                if (_stopTime != o._stopTime)
                {
                    return false;
                }

                return true;
            }
        }

        // override object.GetHashCode
        public override int GetHashCode()
        {
            return (PreciseTimeSpan == null? 0 : PreciseTimeSpan.GetHashCode())
                ^ _startTime.GetHashCode()
                ^ Status.GetHashCode()
                ^ _stopTime.GetHashCode();
        }

        /// <summary>
        /// The running check is made before any field is overwritten. Going from running to not
        /// running calls _stopTimer while the old state is still in place. Going the other way
        /// calls _startTimer only after the restored start time is set. TimerScoreManager is not
        /// copied.
        /// </summary>
        public void CopyFrom(PreciseTimer other)
        {
            var becomesRunning = false;
            if (IsRunning && !other.IsRunning)
            {
                _stopTimer();
            } else if (!IsRunning && other.IsRunning)
            {
                becomesRunning = true;
            }

            Descriptor = other.Descriptor;
            PreciseTimeSpan = other.PreciseTimeSpan;
            _startTime = other._startTime;
            Status = other.Status;
            _stopTime = other._stopTime;

            if (becomesRunning)
            {
                _startTimer();
            }

        }

        /// <summary>
        /// ReadObject throws for text that is not valid serialised data of the given type. A result
        /// of another type returns null.
        /// </summary>
        public static PreciseTimer Load(string status, Type type)
        {
            var ser = new DataContractSerializer(type);
            var ms = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(status));
            var res = ser.ReadObject(ms);

            if (!(res is PreciseTimer))
                return null;
            return (PreciseTimer)res;
        }

        /// <summary>
        /// Format strings used by GetPreciseTimeSpanDescription; ChronoFormatHrs is added only from
        /// one hour on.
        /// </summary>
        public struct TimerOutputDescriptor
        {
            public string ChronoUninitialised;
            public string ChronoFormatHrs;
            public string ChronoFormatBase;       // h:mm:ss / m:ss
        }
    }
}
