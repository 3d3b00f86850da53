/*
 * Parses a binary stream into DocumentRecord objects: ReadDocuments reads an entry count, then
 * calls ReadDocument once per entry, which consumes the entry's fields in a fixed order.
 */
using System;
using System.IO;
using System.Linq;

internal static class DocumentReader
{
	public static DocumentRecord[] ReadDocuments(BinaryReader reader)
	{
		// These header values are read only to advance the stream and are discarded.
		reader.ReadInt64();
		reader.ReadUInt32();
		var numberOfEntries = reader.ReadUInt32();

		return Enumerable.Range(0, (int)numberOfEntries).Select(_ =>
		{
			reader.ReadInt64();
			reader.ReadBoolean();
			return ReadDocument(reader);
		}).ToArray();
	}

	private static DocumentRecord ReadDocument(BinaryReader reader)
	{
		var name = reader.ReadString();
		var path = reader.ReadString();
		var lastModified = new DateTime(reader.ReadInt64());
		var revision = reader.ReadInt32();
		var folder = reader.ReadString();

		var description = reader.ReadString()
			.Trim();

		return new DocumentRecord(name, path, lastModified, revision, folder, description);
	}
}
