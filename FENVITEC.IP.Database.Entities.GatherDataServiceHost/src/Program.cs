/*
 * Runs a console process that hosts the WCF GatherDataService on a fixed local HTTP address until
 * the user presses Q. Main opens the host kept in the static field. If the HTTP address is
 * refused, it prints netsh reservation steps and waits for Q without serving. Dispose closes the
 * host only while the field is still set.
 */
using System;
using System.ServiceModel;
using FENVITEC.IP.WCF.Services;


namespace FENVITEC.IP.Database.Entities.GatherDataServiceHost
{
    class Program : IDisposable
    {
        /// <summary>
        /// Static so that Main and the instance Dispose share one host.
        /// </summary>
        static ServiceHost _host;
        static void Main(string[] args)
        {
            //接收GatherData Service的连接
            Uri endpoint = new Uri("http://localhost:27361/zenmeza/services/GatherDataService");

            _host = new ServiceHost(typeof(GatherDataService), endpoint);
            //該方法開始聆聽
            try
            {
                // Only AddressAccessDeniedException is caught here; any other failure from Open
                // ends Main unhandled.
                _host.Open();    // 開啟監聽狀態            
            }
            catch (AddressAccessDeniedException)
            {
                Console.WriteLine("ERROR: permission to use the address assigned to the service is denied.");
                Console.WriteLine("To fix, either use the installer for the service or type the following into a command prompt that has admin permissions...");
                Console.WriteLine("netsh http add urlacl url=http://+:27361/zenmeza/services/GatherDataService user=Everyone");
                Console.WriteLine("Press 'Q' to close this application and service.");
                ConsoleKeyInfo cki;
                do
                {
                    // Passing true stops the pressed key from echoing, and the loop ignores every
                    // key but Q.
                    cki = Console.ReadKey(true);
                } while (cki.Key != ConsoleKey.Q);
                return;
            }
            Console.WriteLine("The service at\n{0}\nis ready. Press 'Q' to close this application and service.", endpoint);
            ConsoleKeyInfo cki2;
            do
            {
                cki2 = Console.ReadKey(true);
            } while (cki2.Key != ConsoleKey.Q);
            _host.Close();
            // Clearing the field makes Dispose skip a second Close.
            _host = null;
        }
        #region IDispose Members
        public void Dispose()
        {
            if (_host != null)
                _host.Close();
        }
        #endregion
    }
}
