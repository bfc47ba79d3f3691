/*
 * Checks what the iiko sink prints: the level padded to five characters, then the rendered
 * message, with an exception's text on the next line. Each test redirects the console, logs
 * through a fresh logger and compares the captured lines.
 */
using System;
using System.Globalization;
using System.IO;
using Plugin.Extension;
using Serilog;
using Xunit;

public class IikoSinkTests
{
    private static string[] Lines(Action<ILogger> log, IFormatProvider formatProvider = null)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        log(new LoggerConfiguration().WriteTo.IikoSink(formatProvider).CreateLogger());
        // TrimEnd drops the trailing newline, so the split yields no empty last element.
        return output.ToString().TrimEnd().Split(Environment.NewLine);
    }

    [Fact]
    public void RendersInformationWithTheFormatProvider()
    {
        var comma = new NumberFormatInfo { NumberDecimalSeparator = "," };

        Assert.Equal(new[] { "INFO  Total 1,5" }, Lines(log => log.Information("Total {Total}", 1.5m), comma));
    }

    [Fact]
    public void RoutesErrorsAndOtherLevels()
    {
        var lines = Lines(log =>
        {
            log.Error(new InvalidOperationException("boom"), "Failed");
            log.Error("Not saved");
            log.Warning("Slow");
        });

        Assert.Equal(new[] { "ERROR Failed", "System.InvalidOperationException: boom", "ERROR Not saved", "WARN  Slow" }, lines);
    }
}
