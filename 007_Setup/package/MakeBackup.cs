// Build step of Setup.csproj (not part of Setup.exe): makes the installer's empty database, <AppCode>.bak, as
// the SQL Server stand-in's BACKUP DATABASE of a database it builds from the db\*.sql scripts.
// Usage: mono MakeBackup.exe <SqlServer.exe> <schema folder> <backup file>
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

static class MakeBackup
{
    private const string Password = "sa";

    private static int Main(string[] args)
    {
        string data = Path.Combine(Path.GetTempPath(), "makebackup-" + Guid.NewGuid().ToString("N"));
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Process server = Process.Start(new ProcessStartInfo("mono", "\"" + args[0] + "\" \"" + data + "\" " + port + " --sa-password " + Password + " --schema \"" + args[1] + "\"") { UseShellExecute = false });
        try
        {
            // the login to the new database makes it from the scripts
            string db = Path.GetFileNameWithoutExtension(args[2]);
            for (int i = 0; ; i++)
            {
                try
                {
                    using (SqlConnection conn = new SqlConnection("Data Source=127.0.0.1," + port + ";Initial Catalog=" + db + ";User ID=sa;Password=" + Password))
                    using (SqlCommand cmd = new SqlCommand("BACKUP DATABASE @db TO DISK = @file", conn))
                    {
                        cmd.Parameters.AddWithValue("@db", db);
                        cmd.Parameters.AddWithValue("@file", Path.GetFullPath(args[2]));
                        conn.Open();
                        cmd.ExecuteNonQuery();
                        return 0;
                    }
                }
                catch (SqlException) when (i < 150 && !server.HasExited)
                {
                    Thread.Sleep(200);
                }
            }
        }
        finally
        {
            if (!server.HasExited) server.Kill();
            server.WaitForExit();
            Directory.Delete(data, true);
        }
    }
}
