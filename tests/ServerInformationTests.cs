/*
 * Runs ServiceStub.exe under mono on port 8731 for each test. It checks that ServerInformation
 * returns the addresses served, and empty text when the service has no answer or is not running.
 * It also checks that Service's async calls complete with parsed results.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using GoogleMap.ServerInfo;
using GoogleMap.WebInfo;
using Xunit;

namespace GoogleMap.Tests
{
    // Runs ServerInformation and Service against the stand-in server in stubs/ServiceStub, on the
    // port that App.config names.
    public class ServerInformationTests : IDisposable
    {
        private readonly Process server = new Process();

        public ServerInformationTests()
        {
            server.StartInfo.FileName = "mono";
            server.StartInfo.Arguments = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServiceStub.exe") + " 8731";
            server.StartInfo.UseShellExecute = false;
            server.StartInfo.RedirectStandardOutput = true;
            server.Start();
            // Waits for the server's one startup line, which is printed after the listener has
            // started, so no request can arrive before it listens.
            server.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            // The address test kills the server itself, and Kill on a process that has exited
            // throws, so the call is skipped then.
            if (!server.HasExited)
            {
                server.Kill();
            }
            server.WaitForExit();
        }

        [Fact]
        public void AddressesComeFromTheServiceAndAreEmptyWithoutAnAnswer()
        {
            ServerInformation information = new ServerInformation();
            Assert.Equal("http://127.0.0.1/image2/", information.ImageAddress(2));
            Assert.Equal("http://127.0.0.1/map/", information.ImageMapAddress());
            Assert.Equal("http://127.0.0.1/relief/", information.ImageReliefMapAddress());
            Assert.Equal("http://127.0.0.1/upload/", information.PageAddress());
            Assert.Equal("", information.ImageAddress(9));

            // Once the server is gone the request cannot connect, yet ImageAddress still gives
            // empty text instead of throwing.
            server.Kill();
            server.WaitForExit();
            Assert.Equal("", information.ImageAddress(1));
        }

        [Fact]
        public void AsyncCallsCompleteWithTheirResults()
        {
            Service service = new Service();
            ImageMapAddressCompletedEventArgs address = null;
            DiQuCompletedEventArgs regions = null;
            ManualResetEvent done = new ManualResetEvent(false);
            // DiQuAsync starts only from the first call's completion handler, so the calls run in
            // turn. done is set once both have finished, and WaitOne fails the test after 20
            // seconds.
            service.ImageMapAddressCompleted += (sender, e) => { address = e; service.DiQuAsync(); };
            service.DiQuCompleted += (sender, e) => { regions = e; done.Set(); };
            service.ImageMapAddressAsync();
            Assert.True(done.WaitOne(20000));
            Assert.Equal("http://127.0.0.1/map/", address.Result);
            DataTable table = regions.Result.Tables["Region"];
            Assert.Equal(3, table.Rows.Count);
            Assert.Equal("台中", table.Rows[1]["Name"]);
        }
    }
}
