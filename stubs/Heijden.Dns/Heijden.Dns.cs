// Stand-in for the Heijden.DNS library, which no package registry serves. It holds only the members
// that AutoDiscoverXMLTool calls and asks the given DNS servers through the DnsClient package.
using System.Collections.Generic;
using System.Net;
using DnsClient;
using DnsClient.Protocol;

namespace Heijden.DNS
{
    public enum QType
    {
        MX = 15,
        SRV = 33
    }

    public class Record
    {
    }

    public class RecordMX : Record
    {
        public string EXCHANGE;
    }

    public class RecordSRV : Record
    {
        public string TARGET;
    }

    public class AnswerRR
    {
        public Record RECORD;
    }

    public class Response
    {
        public List<AnswerRR> Answers = new List<AnswerRR>();
    }

    public class Resolver
    {
        private readonly LookupClient _client;

        public Resolver(IPEndPoint[] dnsServers)
        {
            _client = new LookupClient(new LookupClientOptions(dnsServers) { UseCache = false });
        }

        /// <summary>
        /// Names come back without their closing dot. A server that does not answer gives a
        /// response with no answers.
        /// </summary>
        public Response Query(string name, QType type)
        {
            var response = new Response();
            try
            {
                foreach (DnsResourceRecord answer in _client.Query(name, (QueryType)type).Answers)
                {
                    Record record = answer is MxRecord mx ? new RecordMX { EXCHANGE = mx.Exchange.Value.TrimEnd('.') }
                        : answer is SrvRecord srv ? new RecordSRV { TARGET = srv.Target.Value.TrimEnd('.') }
                        : new Record();
                    response.Answers.Add(new AnswerRR { RECORD = record });
                }
            }
            catch (DnsResponseException)
            {
            }
            return response;
        }
    }
}
