/*
 * Tests the retriever against files the tests write themselves, resolving it directly and through
 * both plugin registration paths. Each test points XDG_CONFIG_HOME at its own temporary folder, so
 * ApplicationData resolves there on Unix.
 */
using System;
using System.IO;
using Finkit.ManicTime.Shared.Plugins;
using ManicTime.Client.Tracker.EventTracking.Publishers.ApplicationTracking;
using Microsoft.Extensions.DependencyInjection;
using Plugins.BluebeamRevu;
using Xunit;

namespace BluebeamRevu.Tests;

public class RetrieverTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets an empty folder.
    /// </summary>
    private readonly string folder = Directory.CreateTempSubdirectory().FullName;

    /// <summary>
    /// Must run before GetDocument, because the path is read from the environment when a retriever
    /// is created.
    /// </summary>
    public RetrieverTests() => Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);

    // Writes the file in the order that DocumentReader reads it.
    private void WriteDocuments(params (string Name, long Ticks)[] entries)
    {
        Directory.CreateDirectory(Path.Combine(folder, "BluebeamRevu"));
        using var writer = new BinaryWriter(File.Create(Path.Combine(folder, "BluebeamRevu", "RecentDocuments.bin")));
        // Header: two zeroed fields, then the entry count the reader loops over.
        writer.Write(0L);
        writer.Write(0u);
        writer.Write((uint)entries.Length);
        foreach (var (name, ticks) in entries)
        {
            writer.Write(0L);
            writer.Write(false);
            writer.Write(name);
            // Only the name, this path and the ticks reach the assertions; the other fields only
            // keep the layout aligned.
            writer.Write("/docs/" + name);
            writer.Write(ticks);
            writer.Write(3);
            writer.Write("/docs");
            writer.Write(" notes ");
        }
    }

    [Fact]
    public void PluginRegistratorReportsTheDocumentOpenedLast()
    {
        // Entries are out of order, so c.pdf wins by its ticks (9), not by its position.
        WriteDocuments(("a.pdf", 2), ("c.pdf", 9), ("b.pdf", 5));
        var services = new ServiceCollection();
        new PluginRegistrator(new ServiceRegistry(services));
        var retriever = services.BuildServiceProvider().GetRequiredService<IDocumentRetreiver>();
        Assert.Equal(new DocumentInfo("c.pdf", "/docs/c.pdf"), retriever.GetDocument());
    }

    [Fact]
    public void ServiceConfiguratorRegistersTheRetriever()
    {
        WriteDocuments(("a.pdf", 1));
        var services = new ServiceCollection();
        new BluebeamRevuPluginServiceConfigurator().ConfigureServices(services);
        var retriever = services.BuildServiceProvider().GetRequiredService<IDocumentRetreiver>();
        Assert.Equal(new DocumentInfo("a.pdf", "/docs/a.pdf"), retriever.GetDocument());
    }

    [Fact]
    public void NoFileOrAnEmptyListGivesNoDocument()
    {
        var retriever = new BluebeamRevuRetriever();
        // No file has been written yet, so this covers the missing-file case.
        Assert.Null(retriever.GetDocument());

        // With no entries the file exists and holds a count of zero.
        WriteDocuments();
        Assert.Null(retriever.GetDocument());
    }
}
