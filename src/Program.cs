/*
 * Listens for UDP datagrams on port 5000 forever, decoding each one as UTF-8 and printing it with
 * the sender's IP address.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace UDP_Server
{
    class Program
    {
        static void Main(string[] args)
        {
            string xmlSource = "D:/Coordinates.xml";
            string message = " ";

            //Make a listener
            UdpClient listener = new UdpClient(5000);
            while (true)
            {
                // Any exception here is swallowed, so the loop keeps listening.
                try
                {
                    
                    // Listen on port 5000.  
                    IPEndPoint remoteEP = new IPEndPoint(IPAddress.Any, 0);

                    // Get message
                    byte[] recieved = listener.Receive(ref remoteEP);
                    // Receive blocked until a datagram arrived and set remoteEP to its sender.
                    string str = Encoding.UTF8.GetString(recieved);

                    Console.WriteLine(remoteEP.Address.ToString() + ": " + str);
                 }
                catch
                {
                }
            }
        }
    }
}
