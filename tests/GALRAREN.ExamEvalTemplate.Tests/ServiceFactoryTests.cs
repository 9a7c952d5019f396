/*
 * Hosts ExamEvalTemplateServices in-process with a ServiceHost and reads data back through the
 * client proxies that ServiceFactory hands out. xUnit builds a new instance for each test, so the
 * constructor opens the host and seeds one template and one detail row with new GUID ids, and
 * Dispose closes the host afterwards. The tests cover reads by endpoint name, how faults and
 * non-SOAP replies reach the caller, freshness after an outside update, and whether concurrent
 * callers asking for the same new endpoint get one proxy.
 */
using System;
using System.Linq;
using System.Net;
using System.Runtime.Remoting.Messaging;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using GALRAREN.ExamEvalTemplate.BLL;
using GALRAREN.ExamEvalTemplate.Contracts;
using GALRAREN.ExamEvalTemplate.Host;
using GALRAREN.ExamEvalTemplate.Model;
using GALRAREN.ExamEvalTemplate.ViewModel;
using Xunit;

namespace GALRAREN.ExamEvalTemplate.Tests
{
    /// <summary>The back end's service, hosted here as its host program does, called through ServiceFactory.</summary>
    public class ServiceFactoryTests : IDisposable
    {
        /// <summary>
        /// No base addresses are passed, so the endpoints this host listens on come from the
        /// application configuration.
        /// </summary>
        private readonly ServiceHost host = new ServiceHost(typeof(ExamEvalTemplateServices));
        private readonly string templateId = Guid.NewGuid().ToString();
        private readonly string detailsId = Guid.NewGuid().ToString();

        public ServiceFactoryTests()
        {
            host.Open();
            // The seed rows are written through the BLL directly, not over WCF, so the proxies
            // below read data they did not write themselves.
            new ExamTemplateBll().Add(new ExamTemplateEntity { TemplateId = templateId, TemplateName = "远程模板", ListenType = "对话", ListenName = "Part A" });
            new ExamTemplateDetailsBll().Add(new ExamTemplateDetailsEntity { TemplateDetailsId = detailsId, ScorePercent = "40%", AddTime = new DateTime(2014, 1, 2, 3, 4, 5) });
        }

        public void Dispose()
        {
            host.Close();
        }

        [Fact]
        public void ClientProxiesReturnTheStoredValues()
        {
            TemplateViewModel template = ServiceFactory.GetExamTemplateService().LoadItem(templateId);
            Assert.Equal("远程模板", template.TemplateName);
            Assert.Equal("对话", template.ListenType);
            Assert.Equal("Part A", template.ListenName);

            TemplateDetailsViewModel details = ServiceFactory.GetExamTemplateDetailsService().loadItem(detailsId);
            Assert.Equal("40%", details.ScorePercent);
            // The DateTime survives the round trip exactly, down to the second.
            Assert.Equal(new DateTime(2014, 1, 2, 3, 4, 5), details.AddTime);

            Assert.Equal("Part A", ServiceFactory.Create<IExamTemplateService>().LoadItem(templateId).ListenName);
            // Create also takes an endpoint configuration name; an empty name throws
            // ArgumentNullException, as the next test checks.
            Assert.Equal("40%", ServiceFactory.Create<IExamTemplateDetailsService>("WsHttpBinding_Services").loadItem(detailsId).ScorePercent);

            // changed outside the host's requests: every request after that reads the new value
            for (int i = 0; i < 4; i++) ServiceFactory.GetExamTemplateService().LoadItem(templateId);
            // The four reads above let the service hold on to the old name for this id. Freeing
            // the slot then makes the direct Update below start a new DbSession on this thread
            // instead of reusing the one left by the seeding calls.
            CallContext.FreeNamedDataSlot("DbSession");
            // Passing "TemplateName" writes only that property, so the other seeded columns keep
            // their values.
            Assert.True(new ExamTemplateBll().Update(new ExamTemplateEntity { TemplateId = templateId, TemplateName = "改名模板" }, "TemplateName"));
            for (int i = 0; i < 4; i++) Assert.Equal("改名模板", ServiceFactory.GetExamTemplateService().LoadItem(templateId).TemplateName);
        }

        [Fact]
        public void FailedCallsSurfaceAsTheProxysExceptionAndLeaveTheEndpointUsable()
        {
            // An id with no row makes the service fault. The proxy rethrows this as a plain
            // Exception with a fixed message prefix and keeps the FaultException as its
            // InnerException.
            Exception fault = Assert.Throws<Exception>(() => ServiceFactory.GetExamTemplateService().LoadItem(Guid.NewGuid().ToString()));
            Assert.StartsWith("WCFExceptionFaultException", fault.Message);
            Assert.IsAssignableFrom<FaultException>(fault.InnerException);
            // A later call on the same endpoint still succeeds, so the fault left it usable.
            Assert.Equal("远程模板", ServiceFactory.GetExamTemplateService().LoadItem(templateId).TemplateName);
            Assert.Throws<ArgumentNullException>(() => ServiceFactory.Create<IExamTemplateService>(""));

            // an answer that is no service message: its error, none of the four WCF kinds, is not lost
            using (HttpListener listener = new HttpListener())
            {
                // The listener answers a single request (GetContext is called once) with a SOAP
                // content type but a body that is no SOAP envelope.
                listener.Prefixes.Add("http://127.0.0.1:8735/NotAService/");
                listener.Start();
                Task.Run(() =>
                {
                    HttpListenerResponse response = listener.GetContext().Response;
                    response.ContentType = "application/soap+xml; charset=utf-8";
                    byte[] body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?><status>ok</status>");
                    response.OutputStream.Write(body, 0, body.Length);
                    response.Close();
                });
                // The message prefix here differs from the fault case above, which tells the
                // generic wrap apart from the fault wrap.
                Exception error = Assert.Throws<Exception>(() => ServiceFactory.GetServiceBusiness("NotAService").LoadItem(templateId));
                Assert.StartsWith("WCF出现异常", error.Message);
                Assert.NotNull(error.InnerException);
            }
        }

        [Fact]
        public void ThreadsAskingForANewEndpointAtOnceShareOneProxy()
        {
            // Repeated 100 times because a race between first-time creations shows up only on some
            // thread interleavings.
            for (int round = 0; round < 100; round++)
            {
                // Each round uses a never-used endpoint name, so no earlier round can have
                // supplied a proxy for it.
                string endpoint = "Endpoint" + Guid.NewGuid().ToString("N");
                // The Barrier releases the four tasks only after all of them have arrived, so
                // their GetServiceBusiness calls start as close together as possible.
                using (Barrier start = new Barrier(4))
                {
                    // LongRunning gives each task its own thread, so all four can block in
                    // SignalAndWait at once without waiting for the pool to add threads.
                    Task<IExamEvalTemplateServices>[] callers = Enumerable.Range(0, 4).Select(i => Task.Factory.StartNew(() =>
                    {
                        start.SignalAndWait();
                        return ServiceFactory.GetServiceBusiness(endpoint);
                    }, TaskCreationOptions.LongRunning)).ToArray();
                    // Reading Result waits for each task; every caller must hold the same object
                    // that the first one got.
                    Assert.All(callers, caller => Assert.Same(callers[0].Result, caller.Result));
                }
            }
        }
    }
}
