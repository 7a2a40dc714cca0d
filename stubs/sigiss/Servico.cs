// Stand-in of the municipality's SIGISS (ABRASF 2.04) web service: a small SOAP/HTTP server on 127.0.0.1
// that keeps lotes and NFS-e in memory. Use: mono sigiss.exe <porta> [--lote-vazio]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace sigiss
{
    public class Nfse
    {
        public string Prestador, CodigoVerificacao, DataEmissao, RpsNumero, RpsSerie, RpsTipo, RpsDataEmissao, Competencia, OptanteSimplesNacional;
        public long Numero;
        public bool Cancelada;
    }

    public class Servico
    {
        const string NS = "http://www.abrasf.org.br/nfse.xsd";
        readonly HttpListener listener = new HttpListener();
        readonly bool loteVazio;
        readonly List<Nfse> notas = new List<Nfse>();
        readonly Dictionary<string, List<Nfse>> lotes = new Dictionary<string, List<Nfse>>();
        int ultimoProtocolo;

        public Servico(int porta, bool loteVazio)
        {
            this.loteVazio = loteVazio;
            listener.Prefixes.Add("http://127.0.0.1:" + porta + "/");
        }

        public static void Main(string[] args)
        {
            Servico servico = new Servico(int.Parse(args[0]), args.Contains("--lote-vazio"));
            servico.Inicia();
            Console.WriteLine("SIGISS stand-in em http://127.0.0.1:" + args[0] + "/ws");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Inicia()
        {
            listener.Start();
            new Thread(Atende) { IsBackground = true }.Start();
        }

        public void Para()
        {
            listener.Close();
        }

        void Atende()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                string saida;
                try
                {
                    saida = Responde(new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd());
                }
                catch (Exception e)
                {
                    ctx.Response.StatusCode = 500;
                    saida = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault><faultcode>soap:Client</faultcode><faultstring>"
                        + Escapa(e.Message) + "</faultstring></soap:Fault></soap:Body></soap:Envelope>";
                }
                byte[] bytes = Encoding.UTF8.GetBytes(saida);
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        /* Operacao: primeiro elemento do Body; pedido ABRASF: texto do seu filho xml */
        string Responde(string soap)
        {
            XmlDocument envelope = new XmlDocument();
            envelope.LoadXml(soap);
            XmlElement operacao = envelope.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/")[0].ChildNodes.OfType<XmlElement>().First();
            XmlDocument pedido = new XmlDocument();
            pedido.LoadXml(operacao.ChildNodes.OfType<XmlElement>().First(e => e.LocalName == "xml").InnerText);
            string resposta;
            switch (operacao.LocalName)
            {
                case "RecepcionarLoteRps": resposta = RecepcionarLoteRps(pedido); break;
                case "ConsultarLoteRps": resposta = ConsultarLoteRps(pedido); break;
                case "ConsultarNfsePorRps": resposta = ConsultarNfsePorRps(pedido); break;
                case "ConsultarNfseFaixa": resposta = ConsultarNfseFaixa(pedido); break;
                case "CancelarNfse": resposta = CancelarNfse(pedido); break;
                default: throw new InvalidOperationException("Operacao desconhecida: " + operacao.LocalName);
            }
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><ws:" + operacao.LocalName + "Response xmlns:ws=\""
                + operacao.NamespaceURI + "\"><" + operacao.LocalName + "Result>" + Escapa(resposta) + "</" + operacao.LocalName + "Result></ws:" + operacao.LocalName + "Response></soap:Body></soap:Envelope>";
        }

        string RecepcionarLoteRps(XmlDocument pedido)
        {
            string prestador = Valor(pedido.DocumentElement, "CpfCnpj");
            List<Nfse> lote = new List<Nfse>();
            string agora = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
            foreach (XmlElement inf in pedido.GetElementsByTagName("InfDeclaracaoPrestacaoServico", NS))
            {
                XmlElement rps = (XmlElement)inf.GetElementsByTagName("IdentificacaoRps", NS)[0];
                Nfse nota = new Nfse
                {
                    Prestador = prestador,
                    RpsNumero = Valor(rps, "Numero"),
                    RpsSerie = Valor(rps, "Serie"),
                    RpsTipo = Valor(rps, "Tipo"),
                    RpsDataEmissao = Valor(inf, "DataEmissao"),
                    Competencia = Valor(inf, "Competencia"),
                    OptanteSimplesNacional = Valor(inf, "OptanteSimplesNacional"),
                    DataEmissao = agora,
                    CodigoVerificacao = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper()
                };
                if (notas.Concat(lote).Any(n => n.Prestador == prestador && n.RpsNumero == nota.RpsNumero && n.RpsSerie == nota.RpsSerie && n.RpsTipo == nota.RpsTipo))
                    return "<EnviarLoteRpsResposta xmlns=\"" + NS + "\">" + Mensagem("E10", "RPS " + nota.RpsNumero + " serie " + nota.RpsSerie + " ja informado.", "Envie o lote sem os RPS ja convertidos em NFS-e.") + "</EnviarLoteRpsResposta>";
                lote.Add(nota);
            }
            foreach (Nfse nota in lote)
            {
                nota.Numero = notas.Count(n => n.Prestador == prestador) + 1;
                notas.Add(nota);
            }
            string protocolo = (++ultimoProtocolo).ToString();
            lotes[protocolo] = lote;
            return "<EnviarLoteRpsResposta xmlns=\"" + NS + "\"><NumeroLote>" + Valor(pedido.DocumentElement, "NumeroLote") + "</NumeroLote><DataRecebimento>" + agora
                + "</DataRecebimento><Protocolo>" + protocolo + "</Protocolo></EnviarLoteRpsResposta>";
        }

        string ConsultarLoteRps(XmlDocument pedido)
        {
            List<Nfse> lote;
            if (!lotes.TryGetValue(Valor(pedido.DocumentElement, "Protocolo"), out lote) || lote[0].Prestador != Valor(pedido.DocumentElement, "CpfCnpj"))
                return "<ConsultarLoteRpsResposta xmlns=\"" + NS + "\">" + Mensagem("E86", "Numero do protocolo de recebimento inexistente na base de dados.", "Confira o protocolo informado.") + "</ConsultarLoteRpsResposta>";
            string lista = loteVazio ? "<CompNfse/>" : string.Concat(lote.Select(CompNfse));
            return "<ConsultarLoteRpsResposta xmlns=\"" + NS + "\"><Situacao>4</Situacao><ListaNfse>" + lista + "</ListaNfse></ConsultarLoteRpsResposta>";
        }

        string ConsultarNfsePorRps(XmlDocument pedido)
        {
            XmlElement rps = (XmlElement)pedido.GetElementsByTagName("IdentificacaoRps", NS)[0];
            string prestador = Valor(pedido.DocumentElement, "CpfCnpj");
            Nfse nota = notas.FirstOrDefault(n => n.Prestador == prestador && n.RpsNumero == Valor(rps, "Numero") && n.RpsSerie == Valor(rps, "Serie") && n.RpsTipo == Valor(rps, "Tipo"));
            return "<ConsultarNfseRpsResposta xmlns=\"" + NS + "\">"
                + (nota != null ? CompNfse(nota) : Mensagem("E92", "RPS nao convertido em NFS-e.", "Confira a identificacao do RPS.")) + "</ConsultarNfseRpsResposta>";
        }

        string ConsultarNfseFaixa(XmlDocument pedido)
        {
            string prestador = Valor(pedido.DocumentElement, "CpfCnpj");
            long inicial = long.Parse(Valor(pedido.DocumentElement, "NumeroNfseInicial"));
            long final = long.Parse(Valor(pedido.DocumentElement, "NumeroNfseFinal") ?? inicial.ToString());
            int pagina = int.Parse(Valor(pedido.DocumentElement, "Pagina"));
            List<Nfse> faixa = notas.Where(n => n.Prestador == prestador && n.Numero >= inicial && n.Numero <= final).Skip((pagina - 1) * 50).Take(50).ToList();
            return "<ConsultarNfseFaixaResposta xmlns=\"" + NS + "\">" + (faixa.Count > 0 ? "<ListaNfse>" + string.Concat(faixa.Select(CompNfse)) + "</ListaNfse>"
                : Mensagem("E180", "Nenhuma NFS-e encontrada na faixa informada.", "Confira a faixa e a pagina.")) + "</ConsultarNfseFaixaResposta>";
        }

        string CancelarNfse(XmlDocument pedido)
        {
            XmlElement identificacao = (XmlElement)pedido.GetElementsByTagName("IdentificacaoNfse", NS)[0];
            string prestador = Valor(identificacao, "CpfCnpj");
            long numero = long.Parse(Valor(identificacao, "Numero"));
            Nfse nota = notas.FirstOrDefault(n => n.Prestador == prestador && n.Numero == numero);
            if (nota == null || nota.Cancelada)
                return "<CancelarNfseResposta xmlns=\"" + NS + "\">" + (nota == null ? Mensagem("E78", "NFS-e " + numero + " inexistente.", "Confira o numero da NFS-e.")
                    : Mensagem("E79", "NFS-e " + numero + " ja esta cancelada.", "Nao envie de novo o pedido de cancelamento.")) + "</CancelarNfseResposta>";
            nota.Cancelada = true;
            return "<CancelarNfseResposta xmlns=\"" + NS + "\"><RetCancelamento><NfseCancelamento versao=\"2.04\"><Confirmacao>" + pedido.GetElementsByTagName("Pedido", NS)[0].OuterXml
                + "<DataHora>" + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "</DataHora></Confirmacao></NfseCancelamento></RetCancelamento></CancelarNfseResposta>";
        }

        /* Numero da NFS-e: ano da emissao e 11 digitos */
        static string CompNfse(Nfse nota)
        {
            return "<CompNfse><Nfse versao=\"2.04\"><InfNfse><Numero>" + nota.DataEmissao.Substring(0, 4) + nota.Numero.ToString("D11") + "</Numero><CodigoVerificacao>" + nota.CodigoVerificacao
                + "</CodigoVerificacao><DataEmissao>" + nota.DataEmissao + "</DataEmissao><DeclaracaoPrestacaoServico><InfDeclaracaoPrestacaoServico><Rps><IdentificacaoRps><Numero>" + nota.RpsNumero
                + "</Numero><Serie>" + nota.RpsSerie + "</Serie><Tipo>" + nota.RpsTipo + "</Tipo></IdentificacaoRps><DataEmissao>" + nota.RpsDataEmissao + "</DataEmissao><Status>1</Status></Rps><Competencia>"
                + nota.Competencia + "</Competencia><OptanteSimplesNacional>" + nota.OptanteSimplesNacional + "</OptanteSimplesNacional></InfDeclaracaoPrestacaoServico></DeclaracaoPrestacaoServico></InfNfse></Nfse></CompNfse>";
        }

        static string Mensagem(string codigo, string mensagem, string correcao)
        {
            return "<ListaMensagemRetorno><MensagemRetorno><Codigo>" + codigo + "</Codigo><Mensagem>" + Escapa(mensagem) + "</Mensagem><Correcao>" + Escapa(correcao) + "</Correcao></MensagemRetorno></ListaMensagemRetorno>";
        }

        static string Valor(XmlElement no, string nome)
        {
            XmlNodeList lista = no.GetElementsByTagName(nome, NS);
            return lista.Count > 0 ? lista[0].InnerText : null;
        }

        static string Escapa(string texto)
        {
            return texto.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }
    }
}
