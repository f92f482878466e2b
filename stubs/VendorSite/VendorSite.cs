// Stand-in for the vendor's web site www.vendor.example (not available here): a small HTTP server on 127.0.0.1.
// The programs reach it through http_proxy=http://127.0.0.1:PORT, so their own URLs stay as written. It answers
// the version check (CheckMaintenanceRelease.aspx), records the uninstall feedback (uninstall-feedback.aspx)
// and serves the newer PDFTechLib.dll for TextToPDF's update.
// Start: mono VendorSite.exe PORT NEWEST-VERSION PATH-TO-NEWER-PDFTechLib.dll
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace VendorSite
{
    class Program
    {
        static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            Version newest = new Version(args[1]);
            string library = args[2];

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("www.vendor.example stand-in on 127.0.0.1:" + port + ", newest version " + newest);
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    try
                    {
                        Answer(client.GetStream(), newest, library);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
            }
        }

        // One request, one answer. Through a proxy the request line holds the whole URL:
        // GET http://www.vendor.example/CheckMaintenanceRelease.aspx?CoreLibFileVersion=... HTTP/1.1
        static void Answer(NetworkStream stream, Version newest, string library)
        {
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            string[] request = reader.ReadLine().Split(' ');
            string header;
            do header = reader.ReadLine(); while (!string.IsNullOrEmpty(header));

            Uri url = new Uri(new Uri("http://www.vendor.example/"), request[1]);
            string page = url.AbsolutePath.TrimStart('/');
            string status = "200 OK", answer = "";
            byte[] body;
            if (page == "CheckMaintenanceRelease.aspx")
            {
                // Y: the version asked about is the newest or newer; N: a newer one exists.
                answer = new Version(Parameter(url, "CoreLibFileVersion")) >= newest ? "Y" : "N";
                body = Encoding.ASCII.GetBytes(answer);
            }
            else if (page == "uninstall-feedback.aspx")
            {
                Console.WriteLine("uninstall feedback: " + Parameter(url, "Feedback"));
                body = Encoding.ASCII.GetBytes("Thank you for your feedback.");
            }
            else if (page == "PDFTechLib.dll")
                body = File.ReadAllBytes(library);
            else
            {
                status = "404 Not Found";
                body = new byte[0];
            }
            Console.WriteLine(request[0] + " " + url + " -> " + status + " " + answer);

            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(head, 0, head.Length);
            stream.Write(body, 0, body.Length);
        }

        static string Parameter(Uri url, string name)
        {
            foreach (string pair in url.Query.TrimStart('?').Split('&'))
                if (pair.StartsWith(name + "="))
                    return Uri.UnescapeDataString(pair.Substring(name.Length + 1));
            return null;
        }
    }
}
