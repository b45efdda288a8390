/*
 * Gives each test its own empty folder inside ListLabelTests under the system temp path, named by
 * a new GUID so concurrent tests never share one. Dispose deletes the folder recursively with
 * everything left in it.
 */
using System;
using System.IO;

namespace Tests
{
    /// <summary>A new temporary folder for one test, removed afterwards.</summary>
    public sealed class TestFolder : IDisposable
    {
        public TestFolder()
        {
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ListLabelTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path);
        }

        public string Path { get; }

        public string File(string name) => System.IO.Path.Combine(Path, name);

        public void Dispose() => Directory.Delete(Path, true);
    }
}
