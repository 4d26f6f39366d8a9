using System;
using System.Threading;
using System.ComponentModel;

namespace VELVANOR.Utils {
    /// <summary>
    /// This class is built to solve the problem of Background Thread being Aborted when another
    /// background operation started. We get rid of the Exception by inheriting all the events etc
    /// of the BackgroundWorker class but override methods with our own code to make sure neat
    /// abortion of the thread is accomplished.
    /// </summary>
    public class AbortableBackgroundWorker : BackgroundWorker {
        /// <summary>
        /// Set only by killBackgroundWorker; read on the UI side to discard progress.
        /// </summary>
        private bool isThreadAborted;

        private Thread currentBWThread;

        /// <summary>
        /// Callers of this class can access current background thread and abort                        
        /// abnormally if required.
        /// </summary>
        public Thread CurrentBWThread {
            // Null when no DoWork has started since the last kill.
            get { return currentBWThread; }
        }

        /// <summary>
        /// Progress notification, ignored once the background thread has been aborted
        /// </summary>
        /// <param name="e"></param>
        protected override void OnProgressChanged( ProgressChangedEventArgs e ) {
            // aborted abnormally, hence return:
            if( isThreadAborted == true ) {
                // Once killBackgroundWorker has run, no progress from that work reaches
                // subscribers until the next DoWork or completion resets the flag.
                return;
            }

            base.OnProgressChanged( e );
        }

        /// <summary>
        /// We don't want background thread to be aborte                                                 
        /// That is we want to finish what we are doing
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDoWork( DoWorkEventArgs e ) {

            // The reference is taken on the worker thread itself, so it is only set while DoWork
            // is running; before that, kill requests return at once.
            currentBWThread = Thread.CurrentThread;
            isThreadAborted = false;

            try {
                base.OnDoWork( e );
            }
                // thread abortion exception in which case hopefully the job might've been completed
                // reset it to save application from crashing...this happens when app beginsInvoke
                // some sort of an operation in another thread in background:
            catch( ThreadAbortException exp ) {
                // ResetAbort cancels the re-raise of ThreadAbortException at the end of this
                // catch, so the pooled worker thread survives and the completed event still fires
                // instead of the abort escaping DoWork.
                Thread.ResetAbort();
            }
        }

        /// <summary>
        /// An overriden completed method to reset appropriate properties...
        /// </summary>
        /// <param name="e"></param>
        protected override void OnRunWorkerCompleted( RunWorkerCompletedEventArgs e )
        {
            // Clearing the flag here lets progress from the next run through after a forced stop.
            isThreadAborted = false;

            base.OnRunWorkerCompleted( e );
        }
 
        /// <summary>
        /// Call this method to abort current background thread normally without throwing an exception
        /// </summary>
        public void killBackgroundWorker() {
            // may be background work is not running...set by the callers:
            if( currentBWThread == null ) return;

            // if indeed the background work is running, request for cancellation
            // and abort it otherwise simply go and get killed
            if( IsBusy == true ) {
                // I want this to throw up exceptions if any so that there will be no 
                // nasty bug later on due to (i.e. if this fails inner code won't know about it) failure of this step
                try {
                    // its a cooperative sale, request for graceful quit:
                    CancelAsync();
                    // WaitHandle.WaitAny sort of code hangs the thread, hence the
                    // need for a dummy sleep for some time:
                    Thread.Sleep( 10 );
                    // abort it now:
                    currentBWThread.Abort();
                }
                catch( Exception exp ) {
                    throw exp;
                }
            }

            try {
                // Set before the reference is cleared, so progress reports still queued from the
                // stopped work are dropped by OnProgressChanged rather than raised.
                isThreadAborted = true;
                currentBWThread = null;
            }
            catch( Exception exp ) {
                throw exp;
            }
        }
    }
}
