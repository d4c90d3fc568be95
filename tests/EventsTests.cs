/*
 * Checks that events raised on the engine stub reach the delegates attached to the sink helper,
 * with their arguments intact, and that a handler removed with -= is no longer called.
 */
using System.Collections.Generic;
using MP_CORELib;
using Xunit;

public class EventsTests
{
    [Fact]
    public void EngineCallsReachHandlersWithTheirArguments()
    {
        EngineStub engine = new EngineStub();
        _IMPEvents_SinkHelper sink = _IMPEvents_SinkHelper.Advise(engine);
        IImageCollection images = engine;
        List<string> heard = new List<string>();
        sink.m_OnStartJobDelegate += () => heard.Add("start");
        sink.m_OnPageReadyDelegate += (page, image) => heard.Add(page + " " + image + " " + images.Item(page - 1));
        sink.m_OnSettingChangedDelegate += (name, section, value) => heard.Add(name + " " + section + " " + value);

        engine.Raise(e => e.OnStartJob());
        engine.AddImage("p1.png");
        engine.AddImage("p2.png");
        engine.Raise(e => e.OnPageReady(2, "p2.png"));
        engine.Raise(e => e.OnSettingChanged("copies", "print", 3));
        // No handler is attached for OnCancelJob, so it adds nothing and the expected list stays
        // at three entries.
        engine.Raise(e => e.OnCancelJob());

        // The middle entry traces page 2 to image index 1, which is p2.png, the second image
        // added.
        Assert.Equal(new[] { "start", "2 p2.png p2.png", "copies print 3" }, heard);
    }

    [Fact]
    public void RemovedHandlerIsNoLongerCalled()
    {
        EngineStub engine = new EngineStub();
        _IMPEvents_SinkHelper sink = _IMPEvents_SinkHelper.Advise(engine);
        List<int> heard = new List<int>();
        _IMPEvents_OnPagePrintedEventHandler removed = page => heard.Add(-page);
        sink.m_OnPagePrintedDelegate += removed;
        sink.m_OnPagePrintedDelegate += page => heard.Add(page);
        // Only the handler that records the page unchanged remains, so raising page 2 gives [2]
        // instead of [-2, 2].
        sink.m_OnPagePrintedDelegate -= removed;

        engine.Raise(e => e.OnPagePrinted(2));

        Assert.Equal(new[] { 2 }, heard);
    }
}
