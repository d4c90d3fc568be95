/*
 * Declares the COM event interface with thirteen callbacks that an event source invokes on each
 * advised sink. The stub's FindConnectionPoint compares requested IIDs to this Guid, and
 * InterfaceIsIUnknown means calls are bound by vtable slot in the declared order, not through
 * IDispatch.
 */
using System.Runtime.InteropServices;

namespace MP_CORELib
{
    [Guid("4D48F9D8-657B-4899-A1F0-6707E1B525CB")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface _IMPEvents
    {
        void OnStartJob();
        void OnError(int a, string b);
        void OnPagePrinted(int page);
        void OnAllPagesPrinted();
        void OnProgress(string a, int b);
        void OnPageReady(int page, string image);
        void OnCancelJob();
        void OnUnload();
        void OnProcessingEvent(int a);
        void OnChangePrinter();
        void OnAddRemovePrinter(int a);
        void OnSettingsAutoChanged(int a);
        void OnSettingChanged(string a, string b, object c);
    }
}
