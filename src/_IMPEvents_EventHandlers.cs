/*
 * Declares one delegate type for each of the thirteen _IMPEvents callbacks, with the same
 * parameters, so callers can combine handlers with += and remove them with -=, as the example and
 * tests do.
 */
namespace MP_CORELib
{
    public delegate void _IMPEvents_OnStartJobEventHandler();
    public delegate void _IMPEvents_OnErrorEventHandler(int a, string b);
    public delegate void _IMPEvents_OnPagePrintedEventHandler(int page);
    public delegate void _IMPEvents_OnAllPagesPrintedEventHandler();
    public delegate void _IMPEvents_OnProgressEventHandler(string a, int b);
    public delegate void _IMPEvents_OnPageReadyEventHandler(int page, string image);
    public delegate void _IMPEvents_OnCancelJobEventHandler();
    public delegate void _IMPEvents_OnUnloadEventHandler();
    public delegate void _IMPEvents_OnProcessingEventEventHandler(int a);
    public delegate void _IMPEvents_OnChangePrinterEventHandler();
    public delegate void _IMPEvents_OnAddRemovePrinterEventHandler(int a);
    public delegate void _IMPEvents_OnSettingsAutoChangedEventHandler(int a);
    /// <summary>
    /// The object argument arrives boxed, so the int 3 raised in the tests concatenates as "3".
    /// </summary>
    public delegate void _IMPEvents_OnSettingChangedEventHandler(string a, string b, object c);
}
