using System;
using global::SytaVo.Classes;
using Xunit;

namespace Tests.SytaVoShared
{
    public class BackgroundTaskTests
    {
        // A job typed to return object hands its result to the finish handler, and a finish
        // handler that fails is not called a second time with its own error.
        [Fact]
        public void RunExternal_PassesTheResultOnce()
        {
            int wywolania = 0;
            BackgroundTaskFinishEventArgs<object> koniec = null;
            var zadanie = new BackgroundTask<object>(null, (s, e) => e.Result = "wynik", (s, e) => { wywolania++; koniec = e; });
            zadanie.RunExternal();
            Assert.Null(koniec.Exception);
            Assert.Equal("wynik", koniec.Result);

            zadanie.JobFinished = (s, e) => { wywolania++; throw new InvalidOperationException(); };
            Assert.Throws<InvalidOperationException>(() => zadanie.RunExternal());
            Assert.Equal(2, wywolania);
        }
    }
}
