/*
 * Acts as one process-wide event hub between presenters and views. A publisher calls a method such
 * as Input or SegmentMarked, which raises the matching event for whoever has subscribed, and
 * raising with no subscribers does nothing. A Cancel status wipes every subscription except the
 * hub's own status handler, so the next guess starts with no leftover subscribers.
 */
using System;

namespace GuessBinaryPCL.Model
{
	/**
	 * This class manages event-based chains between Presenter and View classes. Has a singleton model.
	 *
	 * This class also implements singleton, observer, and model view presenter patterns.
	 */
	public class BcEventHelper
	{
		private static BcEventHelper _instance;

		/// <summary>
		/// singleton is defined here.
		/// </summary>
		/// <returns>The instance/default instance of the class.</returns>
		public static BcEventHelper GetInstance()
		{
			// Created on the first call and reused afterwards.
			if (_instance == null)
			{
				_instance = new BcEventHelper() ;
			}
			return _instance;
		}

		private BcEventHelper()
		{
			// Subscribed first, so this handler sees every status before any handler added later.
			// It is what makes Cancel clear the subscribers.
			OnStatusUpdate += OnGuessStatusUpdate;
		}

		#region GuessStatus

		/**
			* The operation status of Guess Activity.
			*/
		public enum GuessStatus
		{
            Guess,
            Result,
            Explain,
            Cancel
        }
    #endregion

    #region GuessStatus Chain

    public delegate void GuessStatusDelegate(GuessStatus status);

    /// <summary>
    /// This event is for notifying a command for setting a relevant UI amongst guess/result/explain for Guess Activity.
    /// </summary>
    public event GuessStatusDelegate OnStatusUpdate;

    /// <summary>
    /// On Cancel, the hub's handler clears the events in the middle of this call. The remaining
    /// handlers still receive Cancel, because a delegate invocation runs the list captured when it
    /// started.
    /// </summary>
    public void UpdateStatus(GuessStatus status)
    {
        OnStatusUpdate?.Invoke(status);
    }
    #endregion

    public delegate void InputDelegate(long value);

    /// <summary>
    /// An input request has been posted from UI and it should be handled accordingly in-game.
    /// </summary>
    public event InputDelegate OnInput;

    public void Input(long value)
    {
        OnInput?.Invoke(value);
    }

    public delegate void SegmentMarkedDelegate(int segmentNumber, long result, long[] suggestions);


    /// <summary>
    /// User gives input via the selected setup's input method.
    /// </summary>
    public event SegmentMarkedDelegate OnSegmentMarked;

    public void SegmentMarked(int segmentNumber, long result, long[] suggestions)
    {
        OnSegmentMarked?.Invoke(segmentNumber, result, suggestions);
    }


    /// <summary>
    /// Related to learning the input, input method can be learned repeatedly. Explain of setup must finish and user must touch a position to learn the input.
    /// </summary>
    public event Action OnInputAccepted;

    public void InputAccepted()
    {
        OnInputAccepted?.Invoke();
    }

    public delegate void ExplainStepDelegate(int step);


    /// <summary>
    /// Explain procedure traverses among 'steps' and exits upon the completion of all.
    /// </summary>
    public event ExplainStepDelegate OnExplainStepChanged;

    public void ExplainStepChanged(int step)
    {
        OnExplainStepChanged?.Invoke(step);
    }


    /// <summary>
    /// Explain procedure has visualization and needs to activate that step upon Explain process being initiated.
    /// </summary>
    public event Action OnExplainViewLoaded;

    public void ExplainViewLoaded()
    {
        OnExplainViewLoaded?.Invoke();
    }

    /// <summary>
    /// Clears all subscribers when the guess is cancelled. <see cref="GuessStatusDelegate"/>
    /// </summary>
    /// <param name="status"></param>
    private void OnGuessStatusUpdate(GuessStatus status)
    {
        if (status.Equals(GuessStatus.Cancel))
        {
            ClearSubscribers();
        }
    }

    /// <summary>
    /// Removes all subscribers and subscribes the own status handler again.
    /// </summary>
    private void ClearSubscribers()
    {
        // Setting the events to null drops every outside subscriber at once. Re-adding the own
        // handler afterwards keeps later Cancel statuses working.
        OnStatusUpdate = null;
        OnInput = null;
        OnSegmentMarked = null;
        OnInputAccepted = null;
        OnExplainStepChanged = null;
        OnExplainViewLoaded = null;
        OnStatusUpdate += OnGuessStatusUpdate;
    }
}
}
