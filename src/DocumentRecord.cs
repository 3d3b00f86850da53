/*
 * Holds one parsed document, exposing each primary-constructor parameter through a read-only
 * property.
 */
using System;

internal class DocumentRecord(
	string name,
	string path,
	DateTime lastModified,
	int revision,
	string folder,
	string description)
{
	public string Name => name;
	public string Path => path;
	public DateTime LastModified => lastModified;
	public int Revision => revision;
	public string Folder => folder;
	public string Description => description;
}
