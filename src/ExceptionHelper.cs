/*
 * Keeps the most recent exception in a static field and, whenever a non-null one is assigned,
 * passes its message to every handler subscribed to onShowException.
 */
namespace CommonLibrary
{
    using System;
    using System.Runtime.CompilerServices;

    public abstract class ExceptionHelper
    {
        private static Exception _Exception;
        private static showExceptionHandler showException;

        public static event showExceptionHandler onShowException
        {
            // Synchronized static accessors lock on the type, so concurrent subscriptions do not
            // lose handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                showException += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                showException -= value;
            }
        }

        protected ExceptionHelper()
        {
        }

        public static Exception Exception
        {
            get
            {
                return _Exception;
            }
            set
            {
                _Exception = value;
                // Assigning null clears the stored exception without notifying anyone.
                if (showException != null && value != null)
                {
                    showException(value.Message);
                }
            }
        }

        public delegate void showExceptionHandler(string msg);
    }
}
