/*
 * Tests the auto-update path, both end to end and in its parts. In the first test a local
 * HttpListener serves a feed and a zip package, so that Program.CheckForUpdates downloads them and
 * applies the files to the test's base directory. The other tests check which feed texts the feed
 * reader turns into a task, and that Prepare on a task throws when its package is not a zip. Every
 * test assigns the static Profile.Current, so they share that state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using HibernatingRhinos.Profiler.BackEnd.Profiles;
using HibernatingRhinos.Profiler.Client.Infrastructure.AutoUpdate;
using NAppUpdate.Framework.Sources;
using Xunit;

namespace HibernatingRhinos.Profiler.Client.Tests
{
    public class AutoUpdateTests
    {
        [Fact]
        public void CheckForUpdatesAppliesTheProfilerFilesOfANewerBuild()
        {
            var programFolder = AppDomain.CurrentDomain.BaseDirectory;
            var names = new[] { @"Profiler\A.txt", @"Profiler\Integration\B.txt", @"Profiler\C.exe.config", @"Other\D.txt" };
            var package = new MemoryStream();
            using (var archive = new ZipArchive(package, ZipArchiveMode.Create))
            {
                foreach (var name in names)
                {
                    using (var writer = new StreamWriter(archive.CreateEntry(name).Open()))
                        writer.Write(name);
                    // Each target file name is deleted first, so the asserts below see only what
                    // the update wrote and not leftovers from an earlier run.
                    File.Delete(Path.Combine(programFolder, Path.GetFileName(name.Replace('\\', '/'))));
                }
            }

            // Binding to port 0 lets the operating system pick a free port; its number is read and
            // the port released for the HttpListener below.
            var portFinder = new TcpListener(IPAddress.Loopback, 0);
            portFinder.Start();
            var url = "http://localhost:" + ((IPEndPoint)portFinder.LocalEndpoint).Port + "/";
            portFinder.Stop();
            // Responses are keyed by exact request path, and the package sits under download/, the
            // same prefix that VersionDownloadUrl gets below.
            var responses = new Dictionary<string, byte[]>
            {
                { "/latest", Encoding.ASCII.GetBytes("1001-beta") },
                { "/download/1001-beta", package.ToArray() }
            };
            Profile.Current = new Profile { VersionDownloadUrl = url + "download/" };

            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                Task.Run(() =>
                {
                    // Requests are served one at a time. Disposing the listener at the end of the
                    // using block makes GetContext throw, which ends this loop.
                    while (true)
                    {
                        var context = listener.GetContext();
                        var body = responses[context.Request.Url.AbsolutePath];
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                // Update failures are logged and swallowed, so a broken update shows up only
                // through the file asserts below.
                Program.CheckForUpdates(url + "latest");
            }

            // A.txt holds its own entry name as content, which shows the file came out of the
            // package.
            Assert.Equal(@"Profiler\A.txt", File.ReadAllText(Path.Combine(programFolder, "A.txt")));
            Assert.False(File.Exists(Path.Combine(programFolder, "B.txt")));
            Assert.False(File.Exists(Path.Combine(programFolder, "C.exe.config")));
            Assert.False(File.Exists(Path.Combine(programFolder, "D.txt")));
        }

        [Fact]
        public void FeedReaderOffersATaskOnlyForANewerBuild()
        {
            var reader = new AutoUpdateFeedReader();

            // A build of 1000 and non-numeric text both give null rather than an empty list, while
            // 1001 gives one task and sets LatestVersionNumber.
            Assert.Null(reader.Read("1000"));
            Assert.Null(reader.Read("not a build"));
            Assert.Single(reader.Read("1001"));
            Assert.Equal(1001, reader.LatestVersionNumber);
        }

        [Fact]
        public void PrepareRejectsAPackageThatIsNotAZip()
        {
            var package = Path.GetTempFileName();
            File.WriteAllText(package, "not a zip");
            // VersionDownloadUrl becomes a file URI for the temp folder and OriginalBuildNumber
            // the temp file's name, so the package resolves to the text file written above.
            Profile.Current = new Profile { VersionDownloadUrl = new Uri(Path.GetTempPath()).AbsoluteUri };
            var task = new AutoUpdateTask { OriginalBuildNumber = Path.GetFileName(package) };

            // A package that is not a zip must make Prepare throw InvalidOperationException
            // instead of returning false.
            Assert.Throws<InvalidOperationException>(() => task.Prepare(new SimpleWebSource(null)));
        }
    }
}
