// Stand-in for the OpenDNS query library: the calls the Sites tab makes, with the wire work handed
// to the DnsClient package.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using DnsClient;
using DnsClient.Protocol;

namespace OpenDNS
{
    public enum Types { A, NS, MX }

    public class ResourceRecord
    {
        /// <summary>
        /// The record's data as text, such as an address or a host name.
        /// </summary>
        public string RText;
    }

    public class MX : ResourceRecord
    {
        public int Preference;
        public string Exchange;
    }

    public class DnsResponse
    {
        public List<ResourceRecord> Answers = new List<ResourceRecord>();
    }

    public class DnsQuery
    {
        public List<string> Servers = new List<string>();
        public string Domain;
        public Types QueryType;
        public DnsResponse Response;

        /// <summary>
        /// Asks the servers for Domain's QueryType records; false when no answer came.
        /// </summary>
        public bool Send()
        {
            Response = null;
            try
            {
                LookupClient client = new LookupClient(Servers.Select(s => new IPEndPoint(IPAddress.Parse(s), 53)).ToArray());
                IDnsQueryResponse reply = client.Query(Domain, (QueryType)Enum.Parse(typeof(QueryType), QueryType.ToString()));
                if (reply.HasError) return false;

                Response = new DnsResponse();
                foreach (DnsResourceRecord record in reply.Answers)
                {
                    if (record is MxRecord mx)
                        Response.Answers.Add(new MX { RText = mx.Exchange.Value, Preference = mx.Preference, Exchange = mx.Exchange.Value });
                    else if (record is NsRecord ns)
                        Response.Answers.Add(new ResourceRecord { RText = ns.NSDName.Value });
                    else if (record is ARecord a)
                        Response.Answers.Add(new ResourceRecord { RText = a.Address.ToString() });
                }
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("DnsQuery/Send: " + ex.Message);
                return false;
            }
        }
    }
}
