using System;
using System.IO;
using Xunit;

// The scene, the managers and the stand-ins keep static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Log
{
    // What the action writes to the console.
    public static string Of(Action action)
    {
        var console = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            // Restored even if the action throws, so that later output reaches the real console.
            Console.SetOut(console);
        }
        return log.ToString();
    }
}
