/*
 * Logs a startup line, a warning and two errors, one with an exception, through a Serilog logger
 * writing to the iiko sink.
 */
using System;
using Plugin.Extension;
using Serilog;

var log = new LoggerConfiguration().WriteTo.IikoSink().CreateLogger();
log.Information("{Plugin:l} {Version:l} started", Consts.PluginName, Consts.ReleaseVersion);
log.Warning("Printer is slow");
log.Error("Order not saved");
log.Error(new InvalidOperationException("Printer not found"), "Receipt not printed");
