/*
 * These tests check that assigning ExceptionHelper.Exception sends the exception's message to
 * subscribed listeners, and that a removed listener gets nothing more. They also check that
 * clearing the property with null neither throws nor notifies. The event is static, so each test
 * removes its handler to keep it from affecting other tests.
 */
namespace CommonLibrary.Tests
{
    using System;
    using System.Collections.Generic;
    using Xunit;

    public class ExceptionHelperTests
    {
        [Fact]
        public void ShowsMessageToListenersUntilRemoved()
        {
            List<string> shown = new List<string>();
            ExceptionHelper.showExceptionHandler handler = shown.Add;
            ExceptionHelper.onShowException += handler;
            ExceptionHelper.Exception = new Exception("boom");
            // The second assignment is made after the handler is removed, so only "boom" is
            // recorded, while the property still holds the later exception.
            ExceptionHelper.onShowException -= handler;
            ExceptionHelper.Exception = new Exception("later");
            Assert.Equal(new[] { "boom" }, shown);
            Assert.Equal("later", ExceptionHelper.Exception.Message);
        }

        [Fact]
        public void ClearingWithListenerDoesNotThrowOrShow()
        {
            List<string> shown = new List<string>();
            ExceptionHelper.showExceptionHandler handler = shown.Add;
            ExceptionHelper.onShowException += handler;
            // The finally block removes the handler even if the assignment throws; otherwise the
            // static event would keep this list subscribed.
            try
            {
                ExceptionHelper.Exception = null;
            }
            finally
            {
                ExceptionHelper.onShowException -= handler;
            }
            Assert.Null(ExceptionHelper.Exception);
            Assert.Empty(shown);
        }
    }
}
