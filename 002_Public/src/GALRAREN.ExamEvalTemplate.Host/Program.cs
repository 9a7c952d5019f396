/*
 * Hosts ExamEvalTemplateServices in a WCF ServiceHost whose endpoints come from configuration.
 * Once the host is open, it prints each endpoint's address and then blocks the main thread forever
 * so the service keeps running.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;

namespace GALRAREN.ExamEvalTemplate.Host
{
    /// <summary>
    /// 后端的宿主程序：按 App.config 的终结点打开服务
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            using (ServiceHost host = new ServiceHost(typeof(ExamEvalTemplateServices)))
            {
                host.Open();
                foreach (ServiceEndpoint endpoint in host.Description.Endpoints)
                {
                    Console.WriteLine("ExamEvalTemplateServices listening on " + endpoint.Address);
                }
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
