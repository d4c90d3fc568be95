/*
 * Adds each command-line argument to the engine stub as a page image, raises page-ready and
 * page-printed for it, then raises all-pages-printed once, with each handler printing a console
 * line.
 */
using System;
using MP_CORELib;

EngineStub engine = new EngineStub();
IImageCollection images = engine;
_IMPEvents_SinkHelper sink = _IMPEvents_SinkHelper.Advise(engine);
sink.m_OnPageReadyDelegate += (page, image) => Console.WriteLine("page " + page + " ready: " + images.Item(page - 1));
sink.m_OnPagePrintedDelegate += page => Console.WriteLine("page " + page + " printed");
sink.m_OnAllPagesPrintedDelegate += () => Console.WriteLine("all pages printed");

for (int i = 0; i < args.Length; i++)
{
    // The image is added before page-ready is raised because that handler reads images.Item(page -
    // 1), so page 1 reads index 0.
    engine.AddImage(args[i]);
    engine.Raise(e => e.OnPageReady(i + 1, args[i]));
    engine.Raise(e => e.OnPagePrinted(i + 1));
}
engine.Raise(e => e.OnAllPagesPrinted());
