/*
 * Runs the form's startup steps on the UI thread through a StepRunner. If one of them throws, it
 * logs which step had been reached.
 */
using System;

namespace Obsalin
{
    public partial class FrmTalleTix : FrmWithCallBack
    {
        #region 方法
        async void DriverInitiated()
        {
            StepRunner runner = new StepRunner();
            runner.Owner = this;
            // Step starts at 0 and StartRun raises it before each call, so the log names the last
            // step begun.
            runner.Step = 0;
            try
            {
                Invoke(new Action(runner.StartRun));
            }
            catch (Exception ex)
            {
                AddLog(string.Format(global::Module1.Decode("", 15104075), runner.Step, ex.Message), global::Module1.Decode("輪輝輝輀輝", 1892323183), true);
            }
        }
        #endregion
    }
}
