/*
 * Finds the current document by reading a binary recent-documents file under the application data
 * folder through DocumentReader and choosing the entry with the latest LastModified; a missing
 * file or an empty list gives null.
 */
using System;
using System.IO;
using System.Linq;
using ManicTime.Client.Tracker.EventTracking.Publishers.ApplicationTracking;

namespace Plugins.BluebeamRevu;

public class BluebeamRevuRetriever : IDocumentRetreiver
{
    private readonly string path = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BluebeamRevu", "RecentDocuments.bin");

    // Reports the document opened last, or null when there is none.
    public DocumentInfo GetDocument()
    {
        if (!File.Exists(path))
            return null;

        using var reader = new BinaryReader(File.OpenRead(path));
        // Order in the file does not matter: the highest LastModified wins, and an empty list
        // leaves record null.
        var record = DocumentReader.ReadDocuments(reader).MaxBy(r => r.LastModified);
        return record == null ? null : new DocumentInfo(record.Name, record.Path);
    }
}
