/*
 * Declares the contract for a template text-replacement run: callers register a progress callback
 * and obtain a cancellation handler before calling RunReplacements.
 */
using System;
using System.Collections.Generic;
namespace PowerPointService
{
    public interface IPowerPointServiceWrapper
    {
        void InitializeProgressReporter(Action<int, object> progressReporter);

        void InitializeCancelationEventHandler(out EventHandler cancelationEventHandler);

        void CancelationAsync(object sender, EventArgs e);

        bool RunReplacements(string templateFileLocation, List<ReplaceInfo> replaceInfoList);
    }
}
