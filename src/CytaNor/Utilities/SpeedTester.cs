using System.Diagnostics; // For Stopwatch

namespace CytaNor.Utilities {
    public class SpeedTester {
        private int totalRunningTime; //Stored in milliseconds.
        private double averageRunningTime; //Cached value to reduce usage of division function repeatedly.
        private MethodHandler method;

        public int TotalRunningTime {
            get { return this.totalRunningTime; }
        }

        public double AverageRunningTime {
            get { return this.averageRunningTime; }
        }

        public delegate void MethodHandler();

        public SpeedTester(MethodHandler methodToTest) {
            this.method = methodToTest;
        }

        public void RunTest() {
            this.RunTest(10000);
        }

        /// <summary>
        /// Delegate and loop overhead are timed along with the method itself.
        /// </summary>
        public void RunTest(int trials) {

            Stopwatch timer = new Stopwatch();
            timer.Start();
            for (int trial = 0; trial < trials; trial++) {
                this.method();
            }
            timer.Stop();

            //Convert Elapsed Time to Int to match our variable type.
            this.totalRunningTime = (int)timer.ElapsedMilliseconds;
            // Average is built from the whole-millisecond total, so 10,000 calls taking 7 ms give
            // 0.0007, and zero trials give NaN.
            this.averageRunningTime = ((double)this.TotalRunningTime / (double)trials);
        }
    }
}
