/*
 * Backend that calls the native FetalSimDLL.dll directly through cdecl P/Invoke, starting, polling
 * and shutting it down on behalf of FetalSimBase.
 */
using System.Runtime.InteropServices;

namespace CtgStreaming
{
    class FetalSimPreview : FetalSimBase
    {
        [DllImport("FetalSimDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int FetalSimInitialize(float contractedBegin, float contractedEnd, float minPressure);
        /// <summary>
        /// input and output are passed by reference, so the native side can both read and change
        /// them.
        /// </summary>
        [DllImport("FetalSimDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int FetalSimUpdate(int execMode, [In, Out] ref FETAL_INPUT init, [In, Out] ref FETAL_OUTPUT output);
        [DllImport("FetalSimDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int FetalSimShutdown();

        public override int StartDll()
        {
            return FetalSimInitialize(.85f, .85f, 10);
        }

        public override int PollDll()
        {
            int execMode = 18;   // always output fetal HR and UA in real time
            input.update = 1;   // ensures a fresh calculation of the output

            // If the native call clears ControlledDecels from 1 to 0, it is set back to 1, so
            // decelerations stay controlled on later polls until ApplyCurrentPattern sets the
            // value again.
            int oldIsControlledDecelerations = input.ControlledDecels;

            int res = FetalSimUpdate(execMode, ref input, ref output);

            int newIsControlledDecelerations = input.ControlledDecels;

            if (oldIsControlledDecelerations == 1 && newIsControlledDecelerations == 0)
            {
                input.ControlledDecels = 1;
            }

            return res;
        }

        public override int StopDll()
        {
            return FetalSimShutdown();
        }
    }
}
