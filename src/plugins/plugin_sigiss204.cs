using System;
using System.Text;
using nfsetipos;
using nfsecomum;
using System.Security.Cryptography.X509Certificates;
using System.Net;
using System.Net.Security;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Funcoes;

namespace plugins
{
    /// <summary>
    /// One instance serves every operation for this provider layout; the only instance state is the
    /// protocolo field, which BeltaroEnviarLoteRps writes on each call.
    /// </summary>
    public class plugin_sigiss204 : nfsecomum.IPluginSolucao
    {

        /// <summary>
        /// Reports the plugin version through the ref parameter as VERSAONOVA ("4"); the longer
        /// VERSAO text is used only in log lines.
        /// </summary>
        public void Versao(ref string versao)
        {
            versao = VERSAONOVA;
        }

        /// <summary>
        /// Sets both ref URLs to empty strings, so this plugin supplies no default endpoints and
        /// every Beltaro* method relies on the url argument it is given.
        /// </summary>
        public void RetornaURLs(ref string producao, ref string homologacao)
        {
            producao = "";
            homologacao = "";
        }

        const string VERSAONOVA = "4";
        const string VERSAO = "v4 24/11/2023";
        /// <summary>
        /// Target namespace passed to ValidadorXml.ValidaXML together with nfse_sigiss204.xsd
        /// before every send; the hand-built replies declare the same namespace as their default.
        /// </summary>
        const string NAMESPACE = "http://www.abrasf.org.br/nfse.xsd";
        const string CABECALHO = "<cabecalho versao=\"2.04\"><versaoDados>2.04</versaoDados><cabecalho>";

        /// <summary>
        /// Filled by BeltaroEnviarLoteRps from the provider reply, and reset to "" at the start of
        /// each parse, so it holds the protocol of the last batch this instance sent; it is also
        /// part of the control file name.
        /// </summary>
        private string protocolo;


        /// <summary>
        /// Queries a batch by protocol and always writes a ConsultarLoteRpsResposta string into
        /// resposta. When the reply carries invoices, they are rebuilt by MontaCompNfse under
        /// Situacao 4. When it carries messages, they are copied under Situacao 3. A parse failure
        /// gives Situacao 1 with code E99. If the provider answers with an empty self-closing
        /// CompNfse, the method instead looks up the first RPS saved by BeltaroEnviarLoteRps and
        /// asks for that RPS through BeltaroConsultarNfseRps.
        /// </summary>
        public void BeltaroConsultarLoteRps(BeltaroConsultarLoteRpsEnvio envio, string url, X509Certificate2 certificado, ref string resposta)
        {
            Log.WriteLine("plugin_sigiss204 BeltaroConsultarLoteRps " + VERSAO);
            nfse_sigiss204.ConsultarLoteRpsEnvio enviotmp = ConverteConsultarLoteRpsEnvio(envio);
            // The 512000 argument is only the starting capacity of the MemoryStream; ms.Length
            // below is the number of bytes actually written by Serialize, so the byte array holds
            // exactly the serialized document.
            Stream ms = new MemoryStream( 512000);
            XmlSerializer serializer = new XmlSerializer(typeof(nfse_sigiss204.ConsultarLoteRpsEnvio));
            serializer.Serialize(ms, enviotmp);

            // Serialize leaves the position at the end of the stream, so it has to be rewound
            // before Read, or Read would return no bytes.
            ms.Seek(0, SeekOrigin.Begin);
            byte[] arr = new byte[ms.Length];
            ms.Read(arr, 0, (int)ms.Length);
            string xml = UTF8Encoding.UTF8.GetString(arr);
            Log.WriteLine("ENVIO convertido\r\n" + xml);
            XmlDocument xmlDoc = FunGenericas.CriaXmlDocument(xml);

            // The request is checked against the provider schema before anything is sent, and the
            // same check runs in every Beltaro* send method.
            ValidadorXml.ValidaXML(NAMESPACE, "nfse_sigiss204.xsd", xmlDoc);

            string van_ambiente = envio.Ambiente;

            // The operation name becomes the wrapper element inside the SOAP body, and the
            // provider CNPJ is used by Transmite to look up the per-company Timeout and layout
            // settings.
            string resp = this.Transmite(url, certificado, "ConsultarLoteRps", xml, envio.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.Item, van_ambiente);

            Log.WriteLine("RESPOSTA\r\n" + resp);

            // The provider returns the inner document escaped inside the SOAP text. Replacing &lt;
            // and &gt; turns it back into markup, and the substring steps then drop the envelope
            // around the ConsultarLoteRpsResposta element.
            if (resp.Contains("&lt;") || resp.Contains("&gt;"))
            {
                resp = resp.Replace("&lt;", "<").Replace("&gt;", ">");
                int posinicio = resp.IndexOf("<ConsultarLoteRpsResposta");
                resp = resp.Substring(posinicio);
                // 27 is the length of "</ConsultarLoteRpsResposta>", so the cut ends right after
                // the closing tag. If that tag is absent, LastIndexOf gives -1, the length becomes
                // 26, and the reply is cut to its first 26 characters, which the XML load below
                // then rejects.
                int tmp = resp.LastIndexOf("</ConsultarLoteRpsResposta>") + 27;
                resp = resp.Substring(0, tmp);
                Log.WriteLine("RESPOSTA TRATADA\r\n" + resp);
            }
            
            /* Caso a Prefeitura de retorno vazio na consulta de Lote usaremos a consulta NotaFiscais com o protocolo para listar 
             * notas do lote e verificar se foram emitidas com sucesso
             */
            if (resp.Contains("CompNfse/>") && !resp.Contains("CompNfse>")) 
            {
                // This branch runs only when the reply has a self-closing CompNfse and no opening
                // CompNfse tag, that is, when the batch came back with no invoice content. The
                // relative "controle" folder is created under the current working directory if it
                // is absent.
                if (!System.IO.Directory.Exists("controle"))
                    System.IO.Directory.CreateDirectory("controle");                
                    
                // The control file name is "<CNPJ>.<protocol>", the same name BeltaroEnviarLoteRps
                // uses when it writes the file after a successful send.
                string numlote = enviotmp.Protocolo;
                string nomeArq = envio.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.Item + "." + numlote;
                // If no file exists for this CNPJ and protocol, the StreamReader constructor
                // throws FileNotFoundException. This code is outside the try block below, so that
                // exception propagates to the caller instead of becoming an E99 reply.
                System.IO.StreamReader srArq = new System.IO.StreamReader("controle\\" + nomeArq);
                string retorno = "";
                string []valor;
                try
                {
                    // Only the first line is read. It has the form numero|serie|tipo, written by
                    // BeltaroEnviarLoteRps; an empty file makes ReadLine return null and Split
                    // throw.
                    retorno = srArq.ReadLine();
                    valor = retorno.Split('|');
                }
                finally
                {
                    srArq.Close();
                }
                // Builds a query by RPS that reuses the environment, credentials and provider
                // identification of the original batch query, so the fallback goes to the same url
                // with the same certificate.
                BeltaroConsultarNfseRpsEnvio beltaroConsultarNfseRpsEnvio = new BeltaroConsultarNfseRpsEnvio();
                beltaroConsultarNfseRpsEnvio.ConsultarNfseRpsEnvio = new ConsultarNfseRpsEnvio();
                beltaroConsultarNfseRpsEnvio.ConsultarNfseRpsEnvio.IdentificacaoRps = new tcIdentificacaoRps();
                beltaroConsultarNfseRpsEnvio.Ambiente                 = envio.Ambiente;
                beltaroConsultarNfseRpsEnvio.Credenciais              = envio.Credenciais;
                beltaroConsultarNfseRpsEnvio.ConsultarNfseRpsEnvio.Prestador = envio.ConsultarLoteRpsEnvio.Prestador;

                // The fields are read by position from the split line; for example, "15|A|1" gives
                // Numero "15", Serie "A" and Tipo 1. sbyte.Parse throws when the third field is
                // not a number between -128 and 127.
                beltaroConsultarNfseRpsEnvio.ConsultarNfseRpsEnvio.IdentificacaoRps.Numero = valor[0].Trim();
                beltaroConsultarNfseRpsEnvio.ConsultarNfseRpsEnvio.IdentificacaoRps.Serie = valor[1].Trim();
                beltaroConsultarNfseRpsEnvio.ConsultarNfseRpsEnvio.IdentificacaoRps.Tipo = sbyte.Parse(valor[2]);
                // BeltaroConsultarNfseRps writes its own finished reply into resposta. That text
                // is then taken as resp, so the parsing below runs on the rebuilt
                // ConsultarNfseRpsResposta instead of on the provider's batch reply.
                this.BeltaroConsultarNfseRps(beltaroConsultarNfseRpsEnvio, url, certificado, ref resposta);
                resp = resposta;
                resp.Replace("ConsultarNfseRpsResposta", "ConsultarLoteRpsResposta");
            }

            try
            {
                XmlDocument xmltmp = new XmlDocument();
                XmlNodeList node = null;
                xmltmp.LoadXml(resp);
                // The two-argument GetElementsByTagName with "*" matches the local name "Numero"
                // in any namespace and at any depth. Any such element therefore counts, including
                // the Numero inside IdentificacaoRps.
                node = xmltmp.GetElementsByTagName("Numero", "*");
                if (node != null && node.Count > 0)
                {
                    // MontaCompNfse parses the same text again and returns one CompNfse fragment
                    // built from the first match of each element; the CNPJ decides whether the
                    // invoice number is normalized.
                    string numeroNota = MontaCompNfse(resp,envio.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.Item);
                    // Only this success reply starts with an XML declaration. The fragment goes
                    // inside ListaNfse under Situacao 4.
                    resposta = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><ConsultarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><Situacao>4</Situacao><ListaNfse>" + numeroNota + "</ListaNfse></ConsultarLoteRpsResposta>";

                }
                else
                {
                    // Each MensagemRetorno is read by child position: first Codigo, then Mensagem,
                    // then Correcao. A MensagemRetorno with fewer than three children makes Item
                    // return null and the InnerText access throw, which the catch below turns into
                    // the E99 reply.
                    XmlNodeList node2 = xmltmp.GetElementsByTagName("MensagemRetorno", "*");
                    string msgRetorno = "";
                    foreach (XmlNode nodemsg in node2)
                    {
                        msgRetorno += "<MensagemRetorno><Codigo>" + nodemsg.ChildNodes.Item(0).InnerText + "</Codigo><Mensagem>" + nodemsg.ChildNodes.Item(1).InnerText + "</Mensagem><Correcao>" + nodemsg.ChildNodes.Item(2).InnerText + "</Correcao></MensagemRetorno>";
                    }
                    // Written even when no MensagemRetorno exists, in which case the
                    // ListaMensagemRetorno element is empty.
                    resposta = "<ConsultarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><Situacao>3</Situacao><ListaMensagemRetorno>" + msgRetorno + "</ListaMensagemRetorno></ConsultarLoteRpsResposta>";
                }
            }
            catch (Exception e)
            {
                Log.WriteLine("Nota com erro 2: catch");
                // The full exception text, stack trace included, goes into Correcao under Situacao
                // 1, so the caller receives a well-formed reply even when the provider text is not
                // XML.
                resposta = "<ConsultarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><Situacao>1</Situacao><ListaMensagemRetorno><MensagemRetorno><Codigo>E99</Codigo><Mensagem>Erro de exceção no plugin</Mensagem><Correcao>" + e.ToString() + "</Correcao></MensagemRetorno></ListaMensagemRetorno></ConsultarLoteRpsResposta>";
            }
        }

        /// <summary>
        /// Builds a single CompNfse fragment from the first match of each tag in respPrefeitura and
        /// returns it as a string. Indexing [0] on an empty list returns null and the following
        /// InnerText or ChildNodes access throws, so callers need a reply that contains
        /// IdentificacaoRps, DataEmissao and CodigoVerificacao.
        /// </summary>
        private string MontaCompNfse(string respPrefeitura, string cnpj)
        {
            XmlDocument xmltmp = new XmlDocument();
            xmltmp.LoadXml(respPrefeitura);
            // Numero, CodigoVerificacao and OptanteSimplesNacional use the namespace-agnostic
            // overload. IdentificacaoRps, DeclaracaoPrestacaoServico and DataEmissao use the
            // single-argument overload, which matches the qualified name, so a prefixed element
            // such as ns2:DataEmissao would not be found.
            XmlNodeList nNumero = xmltmp.GetElementsByTagName("Numero", "*");
            XmlNodeList nCodVerificacao = xmltmp.GetElementsByTagName("CodigoVerificacao", "*");
            XmlNodeList nRps = xmltmp.GetElementsByTagName("IdentificacaoRps");
            XmlNodeList nDeclaracao = xmltmp.GetElementsByTagName("DeclaracaoPrestacaoServico");
            XmlNodeList nDataEmissao = xmltmp.GetElementsByTagName("DataEmissao");
            XmlNodeList nOptanteSimplesNacional = xmltmp.GetElementsByTagName("OptanteSimplesNacional", "*");

            // The RPS children are taken by position (number, series, type), which assumes the
            // provider keeps that element order.
            string numrps = nRps[0].ChildNodes[0].InnerText;
            string serierps = nRps[0].ChildNodes[1].InnerText;
            string tiporps = nRps[0].ChildNodes[2].InnerText;
            tiporps = "1";
            if (tiporps == "-4")
            {
                tiporps = "2"; //2 - Nota fiscal Conjulgada (Mista)
            }
            if (tiporps == "-5")
            {
                tiporps = "3"; //3 - Nota Fiscal Canceladaa
            }

            // The same emission value is used three times below: as the invoice DataEmissao, as
            // the RPS DataEmissao, and as Competencia.
            string data = nDataEmissao[0].InnerText;
            string numNota = "";
            // The first Numero in document order is taken as the invoice number, then normalized
            // by VerificaNumeroNfseParam unless the CNPJ is configured to keep the municipality's
            // numbering.
            numNota = VerificaNumeroNfseParam(cnpj, nNumero[0].InnerText);
            // This fixed value is written into IncentivoFiscal below; the reply carries no value
            // for it.
            string regimeEspecial = "2";

            // A value shorter than 12 characters is treated as date-only, so a 10-character
            // yyyy-MM-dd value becomes yyyy-MM-ddT00:00:00. Longer values are kept as they are.
            if (data.Length < 12)
                data = data + "T00:00:00";

            // The values are concatenated into the markup as raw text. Status is fixed at 1, and
            // the single space between DataEmissao and Status is whitespace the XML parser
            // ignores.
            string xmlRetorno = "<CompNfse><Nfse><InfNfse><Numero>" + numNota + "</Numero><CodigoVerificacao>" + nCodVerificacao[0].InnerText + "</CodigoVerificacao><DataEmissao>" + data + "</DataEmissao><DeclaracaoPrestacaoServico><InfDeclaracaoPrestacaoServico><Rps><IdentificacaoRps><Numero>" + numrps + "</Numero><Serie>" + serierps + "</Serie><Tipo>" + tiporps + "</Tipo></IdentificacaoRps><DataEmissao>" + data + "</DataEmissao> <Status>1</Status></Rps><Competencia>" + data + "</Competencia>";
            // The default is "1". Only an OptanteSimplesNacional element whose text is exactly "0"
            // changes it to "2"; any other value, or no such element, keeps "1".
            string optanteSimplesNacional = "1"; //se zero=2 se um=1
            if (nOptanteSimplesNacional != null && nOptanteSimplesNacional.Count > 0)
            {
                if (nOptanteSimplesNacional[0].InnerText == "0"){
                    optanteSimplesNacional = "2";
                }
            }
            xmlRetorno += "<OptanteSimplesNacional>" + optanteSimplesNacional + "</OptanteSimplesNacional>";
            xmlRetorno += "<IncentivoFiscal>" + regimeEspecial + "</IncentivoFiscal>";
            xmlRetorno += "</InfDeclaracaoPrestacaoServico></DeclaracaoPrestacaoServico></InfNfse></Nfse></CompNfse>";
            return xmlRetorno;
        }

        /// <summary>
        /// Queries one invoice by its RPS key and writes a ConsultarNfseRpsResposta string into
        /// resposta. The reply holds one CompNfse when any Numero element is present, otherwise a
        /// ListaMensagemRetorno. BeltaroConsultarLoteRps also calls it as its fallback and reads
        /// resposta afterwards.
        /// </summary>
        public void BeltaroConsultarNfseRps(BeltaroConsultarNfseRpsEnvio envio, string url, X509Certificate2 certificado, ref string resposta)
        {
            Log.WriteLine("plugin_sigiss204 BeltaroConsultarNfseRps " + VERSAO);
            
            // The conversion copies only the provider identification and the RPS number, series
            // and type; environment and credentials are used here only through envio.Ambiente.
            nfse_sigiss204.ConsultarNfseRpsEnvio enviotmp = ConverteConsultarNfseRpsEnvio(envio);
            Stream ms = new MemoryStream( 512000);
            XmlSerializer serializer = new XmlSerializer(typeof(nfse_sigiss204.ConsultarNfseRpsEnvio));
            serializer.Serialize(ms, enviotmp);

            ms.Seek(0, SeekOrigin.Begin);
            byte[] arr = new byte[ms.Length];
            ms.Read(arr, 0, (int)ms.Length);
            string xml = UTF8Encoding.UTF8.GetString(arr);
            Log.WriteLine("ENVIO convertido\r\n" + xml);
            XmlDocument xmlDoc = FunGenericas.CriaXmlDocument(xml);

            ValidadorXml.ValidaXML(NAMESPACE, "nfse_sigiss204.xsd", xmlDoc);
            string van_ambiente = envio.Ambiente;


            // The operation name "ConsultarNfsePorRps" becomes the SOAP body element; it differs
            // from the method name on purpose to match the provider operation.
            string resp = this.Transmite(url, certificado, "ConsultarNfsePorRps", xml, envio.ConsultarNfseRpsEnvio.Prestador.CpfCnpj.Item, van_ambiente);

            Log.WriteLine("RESPOSTA\r\n" + resp);

            // Same unescaping and trimming as the batch query. 27 is also the length of
            // "</ConsultarNfseRpsResposta>", so the cut ends right after the closing tag.
            if (resp.Contains("&lt;") || resp.Contains("&gt;"))
            {
                resp = resp.Replace("&lt;", "<").Replace("&gt;", ">");
                int posinicio = resp.IndexOf("<ConsultarNfseRpsResposta");
                resp = resp.Substring(posinicio);
                int tmp = resp.LastIndexOf("</ConsultarNfseRpsResposta>") + 27;
                resp = resp.Substring(0, tmp);
                Log.WriteLine("RESPOSTA TRATADA\r\n" + resp);
            }


			XmlDocument resptmp = new XmlDocument();
			try
			{
				// Loading first means a reply that is not well-formed XML is thrown into the catch
				// below and turned into the E99 reply.
				resptmp.LoadXml(resp);
				XmlNodeList node3 = resptmp.GetElementsByTagName("ListaMensagemRetorno", "*");
				if (node3 == null && node3.Count == 0){
					node3 = resptmp.GetElementsByTagName("MensagemRetorno", "*");
				}
				resp = resp.Replace("&lt;", "<").Replace("&gt;", ">");
			Log.WriteLine("Resposta convertida: \n" + resp);

			XmlNodeList node = null;
			XmlNodeList node2 = null;
			XmlNodeList numeroNfseNode = null;
			XmlNodeList serieNfse = null;
			XmlNodeList codigoVerificacao = null;
			XmlNodeList optanteSimplesN = null;
			String iDRps = "";
			resptmp.LoadXml(resp);

			// All lookups are namespace-agnostic and collect every match in the document, while
			// the reply below uses only the first of each.
			node2 = resptmp.GetElementsByTagName("DataEmissao", "*");
						
			numeroNfseNode = resptmp.GetElementsByTagName("Numero", "*");
			serieNfse = resptmp.GetElementsByTagName("Serie", "*");
			codigoVerificacao = resptmp.GetElementsByTagName("CodigoVerificacao", "*");
			optanteSimplesN = resptmp.GetElementsByTagName("OptanteSimplesNacional", "*");

			// resp is cleared here so that it can be reused as the string that collects
			// MensagemRetorno fragments.
			resp = "";

			// The loop keeps overwriting iDRps, so the first child of the last IdentificacaoRps in
			// the document wins; if there is none, the RPS number in the reply stays empty.
			System.Xml.XmlNodeList Identificacaorps    = resptmp.GetElementsByTagName("IdentificacaoRps", "*");
			foreach (XmlNode jNoderps in Identificacaorps)
			{
				iDRps = jNoderps.ChildNodes.Item(0).InnerText;
			}
			// Any Numero element at all, including the one inside IdentificacaoRps, selects the
			// success branch.
			if (numeroNfseNode != null && numeroNfseNode.Count > 0)
			{
				// The RPS Tipo is fixed at 1 and the series comes from the first Serie element
				// anywhere in the reply. Each date goes through FormataData, which falls back to
				// the current time when the text cannot be parsed, so DataEmissao always holds a
				// value.
				resposta = "<ConsultarNfseRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><CompNfse><Nfse><InfNfse><Numero>" + numeroNfseNode[0].InnerText + "</Numero><CodigoVerificacao>" + codigoVerificacao[0].InnerText + "</CodigoVerificacao><DataEmissao>" + FormataData (node2[0].InnerText) + "</DataEmissao><DeclaracaoPrestacaoServico><InfDeclaracaoPrestacaoServico><Rps><IdentificacaoRps><Numero>" + iDRps + "</Numero><Serie>" + serieNfse[0].InnerText + "</Serie><Tipo>1</Tipo></IdentificacaoRps><DataEmissao>" + FormataData (node2[0].InnerText) + "</DataEmissao><Status>1</Status></Rps><Competencia>" + FormataData (node2[0].InnerText) + "</Competencia></InfDeclaracaoPrestacaoServico></DeclaracaoPrestacaoServico></InfNfse></Nfse></CompNfse></ConsultarNfseRpsResposta>";
			}
			else
			{
				if (numeroNfseNode == null || numeroNfseNode.Count == 0){
					node = resptmp.GetElementsByTagName("MensagemRetorno", "*");
					if (node.Count == 0)
					{
						// Used when there is no MensagemRetorno element. The Codigo/Mensagem loop
						// below still runs and appends after this default if any Codigo elements
						// exist elsewhere in the reply.
						resp = "<MensagemRetorno><Codigo>E999</Codigo><Mensagem>Resposta da Prefeitura retornada vazia</Mensagem><Correcao>Verefique se os campos enviados estão com o número corretos de caracteres a ser enviados!</Correcao></MensagemRetorno>";
					}
					XmlNodeList cmensagem = resptmp.GetElementsByTagName("Codigo", "*");
					XmlNodeList emensagem = resptmp.GetElementsByTagName("Mensagem", "*");
					XmlNodeList correcao  = resptmp.GetElementsByTagName("correcao", "*");
					// Codigo and Mensagem are paired by index across the whole document, and the
					// rebuilt messages carry no Correcao. If there are fewer Mensagem elements
					// than Codigo elements, the indexer returns null and InnerText throws into the
					// catch.
					for (int i = 0; i < cmensagem.Count;i++){ 
						resp = resp + "<MensagemRetorno><Codigo>" + cmensagem[i].InnerText + "</Codigo><Mensagem>" + emensagem[i].InnerText + "</Mensagem></MensagemRetorno>";
						Log.WriteLine("RESP "+resp);
					}
				}
				else{
					resp = "<MensagemRetorno><Codigo>E999</Codigo><Mensagem>Lote ainda não processado.</Mensagem><Correcao>Realize a Consulta do Lote mais tarde!</Correcao></MensagemRetorno>";
				}

				// This reply adds the xsi and xsd namespace declarations that XmlSerializer
				// usually writes, which the success reply above leaves out.
				resposta = "<ConsultarNfseRpsResposta xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><ListaMensagemRetorno>" + resp + "</ListaMensagemRetorno></ConsultarNfseRpsResposta>";
			}
			}
			catch (System.Exception e)
			{
				Log.WriteLine("Nota com erro 2: catch "+e.Message);
				// Here the exception text goes into Mensagem with a fixed hint in Correcao, the
				// opposite placement from the batch query's E99 reply.
				resposta = "<ConsultarNfseRpsResposta xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><ListaMensagemRetorno><MensagemRetorno><Codigo>E99</Codigo><Mensagem>" + e.ToString() + "</Mensagem><Correcao>Verficiar Log do integrador para identificar erro.</Correcao></MensagemRetorno></ListaMensagemRetorno></ConsultarNfseRpsResposta>";
			}


		}        

        /// <summary>
        /// Queries a range of invoice numbers through the generated proxy instead of Transmite, and
        /// relies on XmlSerializer in both directions. The provider reply is deserialized into the
        /// schema type, converted to nfsetipos, and serialized again into resposta. The method has
        /// no try block, so deserialization errors and service faults reach the caller.
        /// </summary>
        public void BeltaroConsultarNfse(BeltaroConsultarNfseEnvio envio, string url, X509Certificate2 certificado, ref string resposta)
        {
            Log.WriteLine("plugin_sigiss204 BeltaroConsultarNfse " + VERSAO);
            
            nfse_sigiss204.ConsultarNfseFaixaEnvio enviotmp = ConverteConsultarNfseEnvio(envio);
            Stream stream = new MemoryStream( 512000);
            XmlSerializer serializer = new XmlSerializer(typeof(nfse_sigiss204.ConsultarNfseFaixaEnvio));
            serializer.Serialize(stream, enviotmp);

            stream.Seek(0, SeekOrigin.Begin);
            byte[] arr = new byte[stream.Length];
            stream.Read(arr, 0, (int)stream.Length);
            string xml = UTF8Encoding.UTF8.GetString(arr);
            Log.WriteLine("ENVIO convertido\r\n" + xml);
            XmlDocument xmlDoc = FunGenericas.CriaXmlDocument(xml);

            ValidadorXml.ValidaXML(NAMESPACE, "nfse_sigiss204.xsd", xmlDoc);

            // The proxy sends ConsultarNfseFaixa itself, so the TLS setting, certificate callback,
            // timeout and layout switch in Transmite do not apply to this call.
            proxy_sigiss204.AbrasfService AbrasfService = new proxy_sigiss204.AbrasfService();
            AbrasfService.Url = url ?? "";

            // The client certificate is attached only when the URL starts with "https" in
            // lowercase; Transmite, by contrast, lower-cases the URL before this check.
            if (url.StartsWith("https"))
            {
                AbrasfService.ClientCertificates.Add(certificado);
            }

            // The reply is deserialized as it arrives, without the &lt;/&gt; unescaping the other
            // methods apply, so it must already be a plain ConsultarNfseFaixaResposta document.
            string resp = AbrasfService.ConsultarNfseFaixa(xml);
            Log.WriteLine("RESPOSTA\r\n" + resp);
            stream = new MemoryStream( 512000);
            arr = UTF8Encoding.UTF8.GetBytes(resp);
            stream.Write(arr, 0, arr.Length);
            stream.Seek(0, SeekOrigin.Begin);
            serializer = new XmlSerializer(typeof(nfse_sigiss204.ConsultarNfseFaixaResposta));
            nfse_sigiss204.ConsultarNfseFaixaResposta respProvedor = (nfse_sigiss204.ConsultarNfseFaixaResposta)serializer.Deserialize(stream);


            // The conversion copies either the message list or, for each CompNfse, only Numero,
            // CodigoVerificacao and DataEmissao.
            nfsetipos.ConsultarNfseFaixaResposta nfseResp = this.ConverteConsultarNfseResposta(respProvedor);

            stream = new MemoryStream( 512000);
            serializer = new XmlSerializer(typeof(nfsetipos.ConsultarNfseFaixaResposta));
            serializer.Serialize(stream, nfseResp);

            // Rewound for the same reason as in the request path: Serialize leaves the position at
            // the end of the stream.
            stream.Seek(0, SeekOrigin.Begin);
            arr = new byte[stream.Length];
            stream.Read(arr, 0, (int)stream.Length);
            resposta = UTF8Encoding.UTF8.GetString(arr);
            Log.WriteLine("RESPOSTA convertida\r\n" + resp);
        }

        /// <summary>
        /// Sends a batch of RPS and writes an EnviarLoteRpsResposta string into resposta. On
        /// success, it returns NumeroLote, DataRecebimento and Protocolo, and it records the first
        /// RPS of the batch in a control file that BeltaroConsultarLoteRps reads when the later
        /// batch query comes back empty. Without a protocol, the provider messages are passed
        /// through montaMensagemRetorno.
        /// </summary>
        public void BeltaroEnviarLoteRps(BeltaroEnviarLoteRpsEnvio envio, string url, X509Certificate2 certificado, ref string resposta)
        {
            Log.WriteLine("plugin_sigiss204 BeltaroEnviarLoteRps " + VERSAO);
            nfse_sigiss204.EnviarLoteRpsEnvio enviotmp = ConverteEnviarLoteRpsEnvio(envio);
            Stream ms = new MemoryStream( 512000);
            XmlSerializer serializer = new XmlSerializer(typeof(nfse_sigiss204.EnviarLoteRpsEnvio));
            serializer.Serialize(ms, enviotmp);

            ms.Seek(0, SeekOrigin.Begin);
            byte[] arr = new byte[ms.Length];
            ms.Read(arr, 0, (int)ms.Length);
            string xml = UTF8Encoding.UTF8.GetString(arr);
            Log.WriteLine("ENVIO convertido\r\n" + xml);
            XmlDocument xmlDoc = FunGenericas.CriaXmlDocument(xml);

            ValidadorXml.ValidaXML(NAMESPACE, "nfse_sigiss204.xsd", xmlDoc);

            string van_ambiente = envio.Ambiente;
            // The CNPJ at the batch level drives the configuration lookups in Transmite and in the
            // control file name.
            string cnpj = envio.EnviarLoteRpsEnvio.LoteRps.CpfCnpj.Item;

            // "RecepcionarLoteRps" is the provider operation that receives the batch.
            string resp = this.Transmite(url, certificado, "RecepcionarLoteRps", xml, cnpj, van_ambiente);

            Log.WriteLine("RESPOSTA\r\n" + resp);

            if (resp.Contains("&lt;") || resp.Contains("&gt;"))
            {
                resp = resp.Replace("&lt;", "<").Replace("&gt;", ">");
                int posinicio = resp.IndexOf("<EnviarLoteRpsResposta");
                resp = resp.Substring(posinicio);
                // 24 is the length of "</EnviarLoteRpsResposta>", so the cut ends right after the
                // closing tag.
                int tmp = resp.LastIndexOf("</EnviarLoteRpsResposta>") + 24;
                resp = resp.Substring(0, tmp);
                Log.WriteLine("RESPOSTA TRATADA\r\n" + resp);
            }

            try
            {
                // A new stream is filled with the UTF-8 bytes of the trimmed reply and rewound, so
                // that XmlSerializer can read it from the start.
                ms = new MemoryStream( 512000);
                arr = UTF8Encoding.UTF8.GetBytes(resp);
                ms.Write(arr, 0, arr.Length);
                ms.Seek(0, SeekOrigin.Begin);
                serializer = new XmlSerializer(typeof(nfse_sigiss204.EnviarLoteRpsResposta));
                nfse_sigiss204.EnviarLoteRpsResposta respProvedor = (nfse_sigiss204.EnviarLoteRpsResposta)serializer.Deserialize(ms);

                // Reset before parsing so that a protocol from an earlier call on this instance
                // cannot be mistaken for this batch's result.
                protocolo = "";
                string numeroLote = "";
                string dataRecebimento = "";
                // The reply uses an XML choice, stored as two parallel arrays: ItemsElementName[i]
                // says which element Items[i] came from. Each value is therefore matched by its
                // kind, not by its position. Kinds not listed here are ignored, and a reply whose
                // arrays are null throws into the catch.
                for (int i = 0; i < respProvedor.ItemsElementName.Length; i++)
                {
                    if (respProvedor.ItemsElementName[i] == nfse_sigiss204.ItemsChoiceType6.Protocolo)
                        protocolo = (string)respProvedor.Items[i];
                    else if (respProvedor.ItemsElementName[i] == nfse_sigiss204.ItemsChoiceType6.NumeroLote)
                        numeroLote = (string)respProvedor.Items[i];
                    else if (respProvedor.ItemsElementName[i] == nfse_sigiss204.ItemsChoiceType6.DataRecebimento)
                        dataRecebimento = ((DateTime)respProvedor.Items[i]).ToString("yyyy-MM-ddTHH:mm:ss");
                }

                // An empty protocol means the provider did not accept the batch, and the reply is
                // then built from its messages.
                if (protocolo != "")
                {
                    /* Guarda o primeiro RPS do lote para a consulta de lote quando a Prefeitura retornar vazio */
                    if (!System.IO.Directory.Exists("controle"))
                        System.IO.Directory.CreateDirectory("controle");

                    // Only the first RPS of the batch is recorded. An empty ListaRps throws here,
                    // and the exception is turned into the E99 reply below.
                    nfsetipos.tcIdentificacaoRps rps = envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Rps.IdentificacaoRps;
                    // The StreamWriter constructor creates or overwrites
                    // "controle\<CNPJ>.<protocol>". Sending again and getting the same protocol
                    // would replace the saved key.
                    System.IO.StreamWriter swArq = new System.IO.StreamWriter("controle\\" + cnpj + "." + protocolo);
                    // Written as numero|serie|tipo on one line; BeltaroConsultarLoteRps splits on
                    // '|' and reads the fields in this order, so both sides must keep the same
                    // format.
                    swArq.WriteLine(rps.Numero + "|" + rps.Serie + "|" + rps.Tipo);
                    swArq.Close();

                    resposta = "<EnviarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><NumeroLote>" + numeroLote + "</NumeroLote><DataRecebimento>" + dataRecebimento + "</DataRecebimento><Protocolo>" + protocolo + "</Protocolo></EnviarLoteRpsResposta>";
                }
                else
                {
                    // Provider messages are taken from Resultado or MensagemRetorno elements; if
                    // neither yields anything, montaMensagemRetorno adds a default code 99
                    // message.
                    resposta = "<EnviarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><ListaMensagemRetorno>" + montaMensagemRetorno(resp, cnpj) + "</ListaMensagemRetorno></EnviarLoteRpsResposta>";
                }
            }
            catch (Exception e)
            {
                Log.WriteLine("Lote com erro: catch " + e.Message);
                // The whole exception text goes into Correcao, so deserialization failures and
                // file-writing failures reach the caller as an ordinary message list.
                resposta = "<EnviarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><ListaMensagemRetorno><MensagemRetorno><Codigo>E99</Codigo><Mensagem>Erro de exceção no plugin</Mensagem><Correcao>" + e.ToString() + "</Correcao></MensagemRetorno></ListaMensagemRetorno></EnviarLoteRpsResposta>";
            }
        }

        /// <summary>
        /// Cancels one invoice and writes a CancelarNfseResposta string into resposta. The reply is
        /// either a confirmation that this plugin builds itself, with the current time, or the
        /// provider messages.
        /// </summary>
        public void BeltaroCancelarNfse(BeltaroCancelarNfseEnvio envio, string url, X509Certificate2 certificado, ref string resposta)
        {
            Log.WriteLine("plugin_sigiss204 BeltaroCancelarNfse " + VERSAO);
            // The conversion also parses the invoice number as Int64. It runs before any try
            // block, so a non-numeric number throws FormatException to the caller.
            nfse_sigiss204.CancelarNfseEnvio enviotmp = ConverteCancelarNfseEnvio(envio);
            Stream ms = new MemoryStream( 512000);
            XmlSerializer serializer = new XmlSerializer(typeof(nfse_sigiss204.CancelarNfseEnvio));
            serializer.Serialize(ms, enviotmp);

            ms.Seek(0, SeekOrigin.Begin);
            byte[] arr = new byte[ms.Length];
            ms.Read(arr, 0, (int)ms.Length);
            string xml = UTF8Encoding.UTF8.GetString(arr);
            Log.WriteLine("ENVIO convertido\r\n" + xml);
            XmlDocument xmlDoc = FunGenericas.CriaXmlDocument(xml);

            ValidadorXml.ValidaXML(NAMESPACE, "nfse_sigiss204.xsd", xmlDoc);

            string van_ambiente = envio.Ambiente;
            // The CNPJ comes from the NFS-e identification inside the cancellation request and is
            // used for the Transmite settings and for the number formatting in
            // MontaRetCancelamento.
            string cnpj = envio.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.Item;

            string resp = this.Transmite(url, certificado, "CancelarNfse", xml, cnpj, van_ambiente);

            Log.WriteLine("RESPOSTA\r\n" + resp);

            if (resp.Contains("&lt;") || resp.Contains("&gt;"))
            {
                resp = resp.Replace("&lt;", "<").Replace("&gt;", ">");
                int posinicio = resp.IndexOf("<CancelarNfseResposta");
                resp = resp.Substring(posinicio);
                // 23 is the length of "</CancelarNfseResposta>", so the cut ends right after the
                // closing tag.
                int tmp = resp.LastIndexOf("</CancelarNfseResposta>") + 23;
                resp = resp.Substring(0, tmp);
                Log.WriteLine("RESPOSTA TRATADA\r\n" + resp);
            }

            try
            {
                XmlDocument xmltmp = new XmlDocument();
                xmltmp.LoadXml(resp);
                // Any Confirmacao element, in any namespace, counts as a successful cancellation.
                // The confirmation is then rebuilt from the request, not copied from the provider
                // reply.
                if (xmltmp.GetElementsByTagName("Confirmacao", "*").Count > 0)
                    resposta = "<CancelarNfseResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\">" + MontaRetCancelamento(resp, envio) + "</CancelarNfseResposta>";
                else
                    resposta = "<CancelarNfseResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><ListaMensagemRetorno>" + montaMensagemRetorno(resp, cnpj) + "</ListaMensagemRetorno></CancelarNfseResposta>";
            }
            catch (Exception e)
            {
                Log.WriteLine("Cancelamento com erro: catch " + e.Message);
                resposta = "<CancelarNfseResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><ListaMensagemRetorno><MensagemRetorno><Codigo>E99</Codigo><Mensagem>Erro de exceção no plugin</Mensagem><Correcao>" + e.ToString() + "</Correcao></MensagemRetorno></ListaMensagemRetorno></CancelarNfseResposta>";
            }
        }

        /// <summary>
        /// Maps a batch request from nfsetipos onto the nfse_sigiss204 schema field by field and
        /// returns a new object; nothing in orig is changed. Nested objects read from orig, such as
        /// Infori.Rps, Servico.Valores and Tomador, are accessed without null checks, so each must
        /// be present.
        /// </summary>
        public nfse_sigiss204.EnviarLoteRpsEnvio ConverteEnviarLoteRpsEnvio(nfsetipos.BeltaroEnviarLoteRpsEnvio orig)
        {
            nfse_sigiss204.EnviarLoteRpsEnvio dest = new nfse_sigiss204.EnviarLoteRpsEnvio();
            dest.LoteRps = new nfse_sigiss204.tcLoteRps();
            dest.LoteRps.Id = orig.EnviarLoteRpsEnvio.LoteRps.Id;
            // The layout version is fixed at "2.04" whatever the incoming batch says.
            dest.LoteRps.versao = "2.04";
            dest.LoteRps.NumeroLote = orig.EnviarLoteRpsEnvio.LoteRps.NumeroLote;
            dest.LoteRps.Prestador = new nfse_sigiss204.tcIdentificacaoPessoaEmpresa();
            dest.LoteRps.Prestador.CpfCnpj = new nfse_sigiss204.tcCpfCnpj();
            // Only the Cnpj choice maps to Cnpj; any other value of the source enum becomes Cpf.
            // The same rule is used in every converter below.
            dest.LoteRps.Prestador.CpfCnpj.ItemElementName = orig.EnviarLoteRpsEnvio.LoteRps.CpfCnpj.ItemElementName == nfsetipos.ItemChoiceType.Cnpj ? nfse_sigiss204.ItemChoiceType.Cnpj : nfse_sigiss204.ItemChoiceType.Cpf;
            dest.LoteRps.Prestador.CpfCnpj.Item = orig.EnviarLoteRpsEnvio.LoteRps.CpfCnpj.Item;
            dest.LoteRps.Prestador.InscricaoMunicipal = orig.EnviarLoteRpsEnvio.LoteRps.InscricaoMunicipal;
            dest.LoteRps.QuantidadeRps = orig.EnviarLoteRpsEnvio.LoteRps.QuantidadeRps;
            // The destination list is sized by QuantidadeRps, not by the length of the source
            // list. A count larger than orig ListaRps throws IndexOutOfRangeException in the loop,
            // and a smaller one sends only the first entries.
            dest.LoteRps.ListaRps = new nfse_sigiss204.tcDeclaracaoPrestacaoServico[dest.LoteRps.QuantidadeRps];
            for (int i = 0; i < dest.LoteRps.QuantidadeRps; i++)
            {
                dest.LoteRps.ListaRps[i] = new nfse_sigiss204.tcDeclaracaoPrestacaoServico();
                dest.LoteRps.ListaRps[i].InfDeclaracaoPrestacaoServico = new nfse_sigiss204.tcInfDeclaracaoPrestacaoServico();
                nfse_sigiss204.tcInfDeclaracaoPrestacaoServico Infdest = dest.LoteRps.ListaRps[i].InfDeclaracaoPrestacaoServico;
                // Infdest and Infori are shorthand references for the same index i in the
                // destination and source lists.
                nfsetipos.tcInfDeclaracaoPrestacaoServico Infori = orig.EnviarLoteRpsEnvio.LoteRps.ListaRps[i].InfDeclaracaoPrestacaoServico;
                Infdest.Rps = new nfse_sigiss204.tcInfRps();
                nfse_sigiss204.tcInfRps destRps = Infdest.Rps;
                nfsetipos.tcInfRps origRps = Infori.Rps;
                Infdest.Competencia = Infori.Competencia;

                Infdest.Servico = new nfse_sigiss204.tcDadosServico();
                nfse_sigiss204.tcDadosServico destServico = Infdest.Servico;
                nfsetipos.tcDadosServico origServico = Infori.Servico;

                destRps.Id = origRps.Id;
                destRps.IdentificacaoRps = new nfse_sigiss204.tcIdentificacaoRps();
                destRps.IdentificacaoRps.Numero = origRps.IdentificacaoRps.Numero;
                destRps.IdentificacaoRps.Serie = origRps.IdentificacaoRps.Serie;
                destRps.IdentificacaoRps.Tipo = origRps.IdentificacaoRps.Tipo;
                destRps.DataEmissao = origRps.DataEmissao;
                destRps.Status = origRps.Status;
                // No substituted RPS is ever sent, even if the source has one.
                destRps.RpsSubstituido = null;

                // Each optional numeric value travels with its *Specified flag, because
                // XmlSerializer writes a value-type element only when the matching Specified
                // property is true.
                Infdest.RegimeEspecialTributacaoSpecified = Infori.RegimeEspecialTributacaoSpecified;
                Infdest.RegimeEspecialTributacao = Infori.RegimeEspecialTributacao;
                Infdest.OptanteSimplesNacional = Infori.OptanteSimplesNacional;
                Infdest.IncentivoFiscal = Infori.IncentivoFiscal;

                destServico.Valores = new nfse_sigiss204.tcValoresDeclaracaoServico();
                nfse_sigiss204.tcValoresDeclaracaoServico destValores = destServico.Valores;
                nfsetipos.tcValoresDeclaracaoServico origValores = origServico.Valores;
                destValores.ValorServicos = origValores.ValorServicos;
                destValores.ValorDeducoes = origValores.ValorDeducoes;
                destValores.ValorDeducoesSpecified = origValores.ValorDeducoesSpecified;
                destValores.ValorPis = origValores.ValorPis;
                destValores.ValorPisSpecified = origValores.ValorPisSpecified;
                destValores.ValorCofins = origValores.ValorCofins;
                destValores.ValorCofinsSpecified = origValores.ValorCofinsSpecified;
                destValores.ValorInss = origValores.ValorInss;
                destValores.ValorInssSpecified = origValores.ValorInssSpecified;
                destValores.ValorIr = origValores.ValorIr;
                destValores.ValorIrSpecified = origValores.ValorIrSpecified;
                destValores.ValorCsll = origValores.ValorCsll;
                destValores.ValorCsllSpecified = origValores.ValorCsllSpecified;
                destValores.OutrasRetencoes = origValores.OutrasRetencoes;
                destValores.OutrasRetencoesSpecified = origValores.OutrasRetencoesSpecified;
                destValores.ValorIss = origValores.ValorIss;
                destValores.ValorIssSpecified = origValores.ValorIssSpecified;
                destValores.Aliquota = origValores.Aliquota;
                destValores.AliquotaSpecified = origValores.AliquotaSpecified;
                destValores.DescontoIncondicionado = origValores.DescontoIncondicionado;
                destValores.DescontoIncondicionadoSpecified = origValores.DescontoIncondicionadoSpecified;
                destValores.DescontoCondicionado = origValores.DescontoCondicionado;
                destValores.DescontoCondicionadoSpecified = origValores.DescontoCondicionadoSpecified;
                destServico.IssRetido = origServico.IssRetido;
                destServico.ResponsavelRetencao = origServico.ResponsavelRetencao;
                // The service item is mapped to the schema enum, so "0107" and "01.07" both give
                // Item0107, and any unknown code gives Item0101.
                destServico.ItemListaServico = RetornaItemListaServico(origServico.ItemListaServico);
                destServico.CodigoCnaeSpecified = origServico.CodigoCnaeSpecified;
                destServico.CodigoCnae = origServico.CodigoCnae;
                destServico.CodigoTributacaoMunicipio = origServico.CodigoTributacaoMunicipio;
                destServico.Discriminacao = origServico.Discriminacao;
                destServico.CodigoMunicipio = origServico.CodigoMunicipio;
                destServico.CodigoPais = origServico.CodigoPais;
                destServico.ExigibilidadeISS = origServico.ExigibilidadeISS;
                // MunicipioIncidencia is sent only when ExigibilidadeISS is 1, 6 or 7, and then it
                // is the service's CodigoMunicipio; for any other value, the Specified flag stays
                // false and the element is left out.
                destServico.MunicipioIncidenciaSpecified = false;
                if (origServico.ExigibilidadeISS == 1 || origServico.ExigibilidadeISS == 6 || origServico.ExigibilidadeISS == 7)
                {
                    destServico.MunicipioIncidenciaSpecified = true;
                    destServico.MunicipioIncidencia = origServico.CodigoMunicipio;
                }
                destServico.NumeroProcesso = origServico.NumeroProcesso;


                // The provider is set for each declaration from the declaration's own Prestador,
                // separately from the batch-level provider set above.
                Infdest.Prestador = new nfse_sigiss204.tcIdentificacaoPessoaEmpresa();
                Infdest.Prestador.CpfCnpj = new nfse_sigiss204.tcCpfCnpj();
                Infdest.Prestador.CpfCnpj.ItemElementName = Infori.Prestador.CpfCnpj.ItemElementName == nfsetipos.ItemChoiceType.Cnpj ? nfse_sigiss204.ItemChoiceType.Cnpj : nfse_sigiss204.ItemChoiceType.Cpf;
                Infdest.Prestador.CpfCnpj.Item = Infori.Prestador.CpfCnpj.Item;
                Infdest.Prestador.InscricaoMunicipal = Infori.Prestador.InscricaoMunicipal;

                Infdest.TomadorServico = new nfse_sigiss204.tcDadosTomador();
                nfse_sigiss204.tcDadosTomador destTomador = Infdest.TomadorServico;
                nfsetipos.tcDadosTomador origTomador = Infori.Tomador;

                // The taker identification is optional. When it is present, CpfCnpj is copied only
                // if it is not null, and InscricaoMunicipal is copied either way.
                if (origTomador.IdentificacaoTomador != null)
                {
                    destTomador.IdentificacaoTomador = new nfse_sigiss204.tcIdentificacaoPessoaEmpresa();
                    if (origTomador.IdentificacaoTomador.CpfCnpj != null)
                    {
                        destTomador.IdentificacaoTomador.CpfCnpj = new nfse_sigiss204.tcCpfCnpj();
                        destTomador.IdentificacaoTomador.CpfCnpj.ItemElementName = origTomador.IdentificacaoTomador.CpfCnpj.ItemElementName == nfsetipos.ItemChoiceType.Cnpj ? nfse_sigiss204.ItemChoiceType.Cnpj : nfse_sigiss204.ItemChoiceType.Cpf;
                        destTomador.IdentificacaoTomador.CpfCnpj.Item = origTomador.IdentificacaoTomador.CpfCnpj.Item;
                    }
                    destTomador.IdentificacaoTomador.InscricaoMunicipal = origTomador.IdentificacaoTomador.InscricaoMunicipal;
                }
                destTomador.RazaoSocial = origTomador.RazaoSocial;

                // For ExigibilidadeISS 4, CodigoPais is replaced with the one in
                // orig.ComplementoServicos[i] when that one is not null; ComplementoServicos must
                // therefore have at least i+1 entries in that case.
                if (origServico.ExigibilidadeISS == 4)
                {
                    if (orig.ComplementoServicos[i].Servico.CodigoPais != null)
                        destServico.CodigoPais = orig.ComplementoServicos[i].Servico.CodigoPais;
                }

                if (origTomador.Endereco != null)
                {
                    // A UF of "EX", compared case-insensitively, selects the foreign address. Only
                    // CodigoPais is filled there, and the national address fields are not sent. A
                    // null Uf throws here.
                    if (origTomador.Endereco.Uf.ToUpper().Equals("EX"))
                    {
                        nfse_sigiss204.tcEnderecoExterior endexterior = new nfse_sigiss204.tcEnderecoExterior();
                        destServico.CodigoMunicipio = origServico.CodigoMunicipio;
                        if (origServico.CodigoPais != null) 
                            destServico.CodigoPais = origServico.CodigoPais;

                        // Trim throws when the service's CodigoPais is null, so foreign takers
                        // need a country code on the service.
                        endexterior.CodigoPais = origServico.CodigoPais.Trim();
                        destTomador.Item = endexterior;
                    }else{
                        nfse_sigiss204.tcEndereco endNac = new nfse_sigiss204.tcEndereco();
                        endNac.Endereco = origTomador.Endereco.Endereco;
                        endNac.Numero = origTomador.Endereco.Numero;
                        endNac.Complemento = origTomador.Endereco.Complemento;
                        endNac.Bairro = origTomador.Endereco.Bairro;
                        endNac.CodigoMunicipio = origTomador.Endereco.CodigoMunicipio;
                        // SelecionaUF turns the two-letter code into the schema enum, and an
                        // unrecognized code becomes DF.
                        endNac.Uf = this.SelecionaUF(origTomador.Endereco.Uf);
                        endNac.Cep = origTomador.Endereco.Cep;
                        destTomador.Item = endNac;

                    }
                }

                // Counts how many contact slots to allocate: 2 when both phone and e-mail are not
                // null, 1 when only one of them is, and 0 when Contato is missing or both are
                // null.
                int qtdContato = 0;
                if (origTomador.Contato != null && origTomador.Contato.Telefone != null && origTomador.Contato.Email != null)
                    qtdContato = 2;
                else if (origTomador.Contato != null && (origTomador.Contato.Telefone != null || origTomador.Contato.Email != null))
                    qtdContato = 1;


                // The arrays form another XML choice. With both values present, Telefone goes to
                // slot 0 and Email to slot 1; with only an e-mail, it goes to slot 0. For example,
                // phone null and e-mail set gives qtdContato 1 and Items[0] is the e-mail.
                if (qtdContato > 0)
                {
                    destTomador.Contato = new nfse_sigiss204.tcContato();
                    destTomador.Contato.Items = new string[qtdContato];
                    destTomador.Contato.ItemsElementName = new nfse_sigiss204.ItemsChoiceType[qtdContato];
                    if (!string.IsNullOrEmpty(origTomador.Contato.Telefone))
                    {
                        destTomador.Contato.ItemsElementName[0] = nfse_sigiss204.ItemsChoiceType.Telefone;
                        destTomador.Contato.Items[0] = origTomador.Contato.Telefone;
                    }
                    if (!string.IsNullOrEmpty(origTomador.Contato.Email))
                    {
                        if (qtdContato == 1)
                        {
                            destTomador.Contato.ItemsElementName[0] = nfse_sigiss204.ItemsChoiceType.Email;
                            destTomador.Contato.Items[0] = origTomador.Contato.Email;
                        }
                        else
                        {
                            destTomador.Contato.ItemsElementName[1] = nfse_sigiss204.ItemsChoiceType.Email;
                            destTomador.Contato.Items[1] = origTomador.Contato.Email;
                        }
                    }
                }

                // No intermediary is ever sent.
                Infdest.Intermediario = null;
            }

            return dest;
        }

        /// <summary>
        /// Copies only the provider identification and the protocol; these are all the batch query
        /// needs.
        /// </summary>
        public nfse_sigiss204.ConsultarLoteRpsEnvio ConverteConsultarLoteRpsEnvio(nfsetipos.BeltaroConsultarLoteRpsEnvio orig)
        {
            nfse_sigiss204.ConsultarLoteRpsEnvio dest = new nfse_sigiss204.ConsultarLoteRpsEnvio();

            dest.Prestador = new nfse_sigiss204.tcIdentificacaoPessoaEmpresa();
            dest.Prestador.CpfCnpj = new nfse_sigiss204.tcCpfCnpj();
            dest.Prestador.CpfCnpj.ItemElementName = orig.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.ItemElementName == nfsetipos.ItemChoiceType.Cnpj ? nfse_sigiss204.ItemChoiceType.Cnpj : nfse_sigiss204.ItemChoiceType.Cpf;
            dest.Prestador.CpfCnpj.Item = orig.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.Item;
            dest.Prestador.InscricaoMunicipal = orig.ConsultarLoteRpsEnvio.Prestador.InscricaoMunicipal;
            dest.Protocolo = orig.ConsultarLoteRpsEnvio.Protocolo;

            return dest;
        }

        /// <summary>
        /// Copies the provider identification and the RPS number, series and type, which together
        /// identify the RPS to look up.
        /// </summary>
        public nfse_sigiss204.ConsultarNfseRpsEnvio ConverteConsultarNfseRpsEnvio(nfsetipos.BeltaroConsultarNfseRpsEnvio orig)
        {
            nfse_sigiss204.ConsultarNfseRpsEnvio dest = new nfse_sigiss204.ConsultarNfseRpsEnvio();

            dest.Prestador = new nfse_sigiss204.tcIdentificacaoPessoaEmpresa();
            dest.Prestador.CpfCnpj = new nfse_sigiss204.tcCpfCnpj();
            dest.Prestador.CpfCnpj.ItemElementName = orig.ConsultarNfseRpsEnvio.Prestador.CpfCnpj.ItemElementName == nfsetipos.ItemChoiceType.Cnpj ? nfse_sigiss204.ItemChoiceType.Cnpj : nfse_sigiss204.ItemChoiceType.Cpf;
            dest.Prestador.CpfCnpj.Item = orig.ConsultarNfseRpsEnvio.Prestador.CpfCnpj.Item;
            dest.Prestador.InscricaoMunicipal = orig.ConsultarNfseRpsEnvio.Prestador.InscricaoMunicipal;

            dest.IdentificacaoRps = new nfse_sigiss204.tcIdentificacaoRps();
            dest.IdentificacaoRps.Numero = orig.ConsultarNfseRpsEnvio.IdentificacaoRps.Numero;
            dest.IdentificacaoRps.Serie = orig.ConsultarNfseRpsEnvio.IdentificacaoRps.Serie;
            dest.IdentificacaoRps.Tipo = orig.ConsultarNfseRpsEnvio.IdentificacaoRps.Tipo;


            return dest;
        }

        /// <summary>
        /// Converts a schema reply to the nfsetipos type by checking the runtime type of orig.Item;
        /// a null Item throws on GetType. For a message list, the messages are copied by
        /// ConverteListaMensagemRetorno.
        /// </summary>
        public nfsetipos.ConsultarNfseRpsResposta ConverteConsultarNfseRpsResposta(nfse_sigiss204.ConsultarNfseRpsResposta orig)
        {
            nfsetipos.ConsultarNfseRpsResposta dest = new nfsetipos.ConsultarNfseRpsResposta();
            if (orig.Item.GetType() == typeof(nfse_sigiss204.ListaMensagemRetorno))
            {
                dest.Item = new nfsetipos.ListaMensagemRetorno();
                this.ConverteListaMensagemRetorno((nfse_sigiss204.ListaMensagemRetorno)orig.Item, (nfsetipos.ListaMensagemRetorno)dest.Item);
            }
            if (orig.Item.GetType() == typeof(nfse_sigiss204.tcCompNfse))
            {
                nfsetipos.tcCompNfse compnfse = new nfsetipos.tcCompNfse();
                compnfse.Nfse = new nfsetipos.tcNfse();
                compnfse.Nfse.InfNfse = new nfsetipos.tcInfNfse();
                nfse_sigiss204.tcInfNfse origInf = ((nfse_sigiss204.tcCompNfse)orig.Item).Nfse.InfNfse;
                nfsetipos.tcInfNfse destInf = compnfse.Nfse.InfNfse;
                 
                dest.Item = compnfse;
            }
            return dest;
        }

        /// <summary>
        /// Copies the provider, the first and last invoice numbers of the range, and the page
        /// number into the range-query request.
        /// </summary>
        public nfse_sigiss204.ConsultarNfseFaixaEnvio ConverteConsultarNfseEnvio(nfsetipos.BeltaroConsultarNfseEnvio orig)
        {
            nfse_sigiss204.ConsultarNfseFaixaEnvio dest = new nfse_sigiss204.ConsultarNfseFaixaEnvio();

            dest.Prestador = new nfse_sigiss204.tcIdentificacaoPessoaEmpresa();
            dest.Prestador.CpfCnpj = new nfse_sigiss204.tcCpfCnpj();
            dest.Prestador.CpfCnpj.ItemElementName = orig.ConsultarNfseFaixaEnvio.Prestador.CpfCnpj.ItemElementName == nfsetipos.ItemChoiceType.Cnpj ? nfse_sigiss204.ItemChoiceType.Cnpj : nfse_sigiss204.ItemChoiceType.Cpf;
            dest.Prestador.CpfCnpj.Item = orig.ConsultarNfseFaixaEnvio.Prestador.CpfCnpj.Item;
            dest.Prestador.InscricaoMunicipal = orig.ConsultarNfseFaixaEnvio.Prestador.InscricaoMunicipal;

            dest.Faixa = new nfse_sigiss204.ConsultarNfseFaixaEnvioFaixa();
            dest.Faixa.NumeroNfseInicial = orig.ConsultarNfseFaixaEnvio.Faixa.NumeroNfseInicial;
            dest.Faixa.NumeroNfseFinal = orig.ConsultarNfseFaixaEnvio.Faixa.NumeroNfseFinal;
            dest.Pagina = orig.ConsultarNfseFaixaEnvio.Pagina;

            return dest;
        }

        /// <summary>
        /// Converts the range-query reply by checking the runtime type of orig.Item. A message list
        /// is copied as is. An invoice list produces one CompNfse per source entry, each with
        /// version "2.04", and holds only Numero, CodigoVerificacao and DataEmissao.
        /// </summary>
        public nfsetipos.ConsultarNfseFaixaResposta ConverteConsultarNfseResposta(nfse_sigiss204.ConsultarNfseFaixaResposta orig)
        {
            nfsetipos.ConsultarNfseFaixaResposta dest = new nfsetipos.ConsultarNfseFaixaResposta();
            if (orig.Item.GetType() == typeof(nfse_sigiss204.ListaMensagemRetorno))
            {
                dest.Item = new nfsetipos.ListaMensagemRetorno();
                this.ConverteListaMensagemRetorno((nfse_sigiss204.ListaMensagemRetorno)orig.Item, (nfsetipos.ListaMensagemRetorno)dest.Item);
            }
            if (orig.Item.GetType() == typeof(nfse_sigiss204.ConsultarNfseFaixaRespostaListaNfse))
            {
                dest.Item = new nfsetipos.ConsultarNfseFaixaRespostaListaNfse();
                nfse_sigiss204.ConsultarNfseFaixaRespostaListaNfse orignfse = (nfse_sigiss204.ConsultarNfseFaixaRespostaListaNfse)orig.Item;
                // The destination array has the same length as the source CompNfse array, and a
                // null source array throws on Length.
                nfsetipos.tcCompNfse[] compnfse = new nfsetipos.tcCompNfse[orignfse.CompNfse.Length];
                for (int i = 0; i < compnfse.Length; i++)
                {
                    compnfse[i] = new nfsetipos.tcCompNfse();
                    compnfse[i].Nfse = new nfsetipos.tcNfse();
                    compnfse[i].Nfse.versao = "2.04";
                    compnfse[i].Nfse.InfNfse = new nfsetipos.tcInfNfse();
                    nfse_sigiss204.tcInfNfse origInf = orignfse.CompNfse[i].Nfse.InfNfse;
                    nfsetipos.tcInfNfse destInf = compnfse[i].Nfse.InfNfse;
                    destInf.Numero = origInf.Numero;
                    destInf.CodigoVerificacao = origInf.CodigoVerificacao;
                    destInf.DataEmissao = origInf.DataEmissao;
                }

                ((nfsetipos.ConsultarNfseFaixaRespostaListaNfse)dest.Item).CompNfse = compnfse;


            }
            return dest;
        }

        /// <summary>
        /// Builds the cancellation request from the incoming one. Unlike the others, this converter
        /// rewrites the invoice number: it may be shortened by FormataNumero and is then parsed as
        /// Int64, which also drops leading zeros.
        /// </summary>
        public nfse_sigiss204.CancelarNfseEnvio ConverteCancelarNfseEnvio(nfsetipos.BeltaroCancelarNfseEnvio orig)
        {
            nfse_sigiss204.CancelarNfseEnvio dest = new nfse_sigiss204.CancelarNfseEnvio();

            dest.Pedido = new nfse_sigiss204.tcPedidoCancelamento();
            dest.Pedido.InfPedidoCancelamento = new nfse_sigiss204.tcInfPedidoCancelamento();

            dest.Pedido.InfPedidoCancelamento.Id = orig.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.Id;
            dest.Pedido.InfPedidoCancelamento.IdentificacaoNfse = new nfse_sigiss204.tcIdentificacaoNfse();
            dest.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj = new nfse_sigiss204.tcCpfCnpj();
            dest.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.ItemElementName = orig.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.ItemElementName == nfsetipos.ItemChoiceType.Cnpj ? nfse_sigiss204.ItemChoiceType.Cnpj : nfse_sigiss204.ItemChoiceType.Cpf;
            dest.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.Item = orig.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.Item;
            dest.Pedido.InfPedidoCancelamento.IdentificacaoNfse.InscricaoMunicipal = orig.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.InscricaoMunicipal;
            dest.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero = orig.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero;
            dest.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CodigoMunicipio = orig.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CodigoMunicipio;

            // The cancellation code is passed through as received, although MontaRetCancelamento
            // always reports 2 in its confirmation.
            dest.Pedido.InfPedidoCancelamento.CodigoCancelamento = orig.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.CodigoCancelamento;

            // If the per-CNPJ setting "formataNumero" is "nao", the number is only parsed.
            // Otherwise FormataNumero first drops four leading characters from values longer than
            // nine. For example, "1234000056" becomes "000056" and then 56, while "00056" becomes
            // 5 either way.
            Int64 numeroNota = 0;
            
            if(FunGenericas.BuscaComplementosConfigurador(orig.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.Item, "formataNumero") == "nao")
                numeroNota = Int64.Parse(orig.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero);
            else
                numeroNota = Int64.Parse(FormataNumero(orig.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero));

            dest.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero =  numeroNota.ToString();

            return dest;
        }

        /// <summary>
        /// Copies Codigo, Mensagem and Correcao for each message into dest, which the caller has
        /// already created.
        /// </summary>
        void ConverteListaMensagemRetorno(nfse_sigiss204.ListaMensagemRetorno orig, nfsetipos.ListaMensagemRetorno dest)
        {
            // When the source has no messages, dest.MensagemRetorno is left as it was, so the
            // caller's new list keeps a null array and not an empty one.
            if (orig.MensagemRetorno == null || orig.MensagemRetorno.Length == 0)
                return;
            dest.MensagemRetorno = new nfsetipos.tcMensagemRetorno[orig.MensagemRetorno.Length];
            for (int i = 0; i < orig.MensagemRetorno.Length; i++)
            {
                dest.MensagemRetorno[i] = new nfsetipos.tcMensagemRetorno();
                dest.MensagemRetorno[i].Codigo = orig.MensagemRetorno[i].Codigo;
                dest.MensagemRetorno[i].Mensagem = orig.MensagemRetorno[i].Mensagem;
                dest.MensagemRetorno[i].Correcao = orig.MensagemRetorno[i].Correcao;
            }
        }

        /// <summary>
        /// Batch variant of the message copy. Each message also carries the RPS it refers to, which
        /// means every source IdentificacaoRps must be present, and this type has no Correcao.
        /// </summary>
        void ConverteListaMensagemRetornoLote(nfse_sigiss204.ListaMensagemRetornoLote orig, nfsetipos.ListaMensagemRetornoLote dest)
        {
            if (orig.MensagemRetorno == null || orig.MensagemRetorno.Length == 0)
                return;
            dest.MensagemRetorno = new nfsetipos.tcMensagemRetornoLote[orig.MensagemRetorno.Length];
            for (int i = 0; i < orig.MensagemRetorno.Length; i++)
            {
                dest.MensagemRetorno[i] = new nfsetipos.tcMensagemRetornoLote();
                dest.MensagemRetorno[i].IdentificacaoRps = new nfsetipos.tcIdentificacaoRps();
                dest.MensagemRetorno[i].IdentificacaoRps.Numero = orig.MensagemRetorno[i].IdentificacaoRps.Numero;
                dest.MensagemRetorno[i].IdentificacaoRps.Serie = orig.MensagemRetorno[i].IdentificacaoRps.Serie;
                dest.MensagemRetorno[i].IdentificacaoRps.Tipo = orig.MensagemRetorno[i].IdentificacaoRps.Tipo;
                dest.MensagemRetorno[i].Codigo = orig.MensagemRetorno[i].Codigo;
                dest.MensagemRetorno[i].Mensagem = orig.MensagemRetorno[i].Mensagem;
            }
        }

        /// <summary>
        /// Maps a two-letter state code to the schema enum. Each comparison upper-cases the input
        /// first, so "sp" and "SP" both give SP, and any unlisted value gives DF.
        /// </summary>
        public nfse_sigiss204.tsUf SelecionaUF(string estado)
        {
            // A null estado throws NullReferenceException on the first ToUpper.
            if (estado.ToUpper().Equals("AC"))
                return nfse_sigiss204.tsUf.AC;
            else if (estado.ToUpper().Equals("AL"))
                return nfse_sigiss204.tsUf.AL;
            else if (estado.ToUpper().Equals("AM"))
                return nfse_sigiss204.tsUf.AM;
            else if (estado.ToUpper().Equals("AP"))
                return nfse_sigiss204.tsUf.AP;
            else if (estado.ToUpper().Equals("BA"))
                return nfse_sigiss204.tsUf.BA;
            else if (estado.ToUpper().Equals("CE"))
                return nfse_sigiss204.tsUf.CE;
            else if (estado.ToUpper().Equals("DF"))
                return nfse_sigiss204.tsUf.DF;
            else if (estado.ToUpper().Equals("ES"))
                return nfse_sigiss204.tsUf.ES;
            else if (estado.ToUpper().Equals("GO"))
                return nfse_sigiss204.tsUf.GO;
            else if (estado.ToUpper().Equals("MA"))
                return nfse_sigiss204.tsUf.MA;
            else if (estado.ToUpper().Equals("MG"))
                return nfse_sigiss204.tsUf.MG;
            else if (estado.ToUpper().Equals("MS"))
                return nfse_sigiss204.tsUf.MS;
            else if (estado.ToUpper().Equals("MT"))
                return nfse_sigiss204.tsUf.MT;
            else if (estado.ToUpper().Equals("PA"))
                return nfse_sigiss204.tsUf.PA;
            else if (estado.ToUpper().Equals("PB"))
                return nfse_sigiss204.tsUf.PB;
            else if (estado.ToUpper().Equals("PE"))
                return nfse_sigiss204.tsUf.PE;
            else if (estado.ToUpper().Equals("PI"))
                return nfse_sigiss204.tsUf.PI;
            else if (estado.ToUpper().Equals("PR"))
                return nfse_sigiss204.tsUf.PR;
            else if (estado.ToUpper().Equals("RJ"))
                return nfse_sigiss204.tsUf.RJ;
            else if (estado.ToUpper().Equals("RN"))
                return nfse_sigiss204.tsUf.RN;
            else if (estado.ToUpper().Equals("RO"))
                return nfse_sigiss204.tsUf.RO;
            else if (estado.ToUpper().Equals("RR"))
                return nfse_sigiss204.tsUf.RR;
            else if (estado.ToUpper().Equals("RS"))
                return nfse_sigiss204.tsUf.RS;
            else if (estado.ToUpper().Equals("SC"))
                return nfse_sigiss204.tsUf.SC;
            else if (estado.ToUpper().Equals("SE"))
                return nfse_sigiss204.tsUf.SE;
            else if (estado.ToUpper().Equals("SP"))
                return nfse_sigiss204.tsUf.SP;
            else if (estado.ToUpper().Equals("TO"))
                return nfse_sigiss204.tsUf.TO;
            else
                return nfse_sigiss204.tsUf.DF;
        }

        /// <summary>
        /// Maps a service item code to the schema enum. A four-character code without a dot is
        /// normalized to the dotted form first, and a null item throws on Contains.
        /// </summary>
        public nfse_sigiss204.tsItemListaServico RetornaItemListaServico(string item)
        {
            // Only codes of exactly four characters with no dot are rewritten: "1402" becomes
            // "14.02", while "142" or "01402" are left as they are and fall to the default.
            if (!item.Contains(".") && item.Length == 4)
            {
                item = item.Substring(0, 2) + "." + item.Substring(item.Length - 2, 2);
            }
            // Matching is exact and case-sensitive on the dotted text. Any code without a case,
            // such as "13.01", falls through to the default below.
            switch (item)
            {
                case "01.01":
                    return nfse_sigiss204.tsItemListaServico.Item0101;
                case "01.02":
                    return nfse_sigiss204.tsItemListaServico.Item0102;
                case "01.03":
                    return nfse_sigiss204.tsItemListaServico.Item0103;
                case "01.04":
                    return nfse_sigiss204.tsItemListaServico.Item0104;
                case "01.05":
                    return nfse_sigiss204.tsItemListaServico.Item0105;
                case "01.06":
                    return nfse_sigiss204.tsItemListaServico.Item0106;
                case "01.07":
                    return nfse_sigiss204.tsItemListaServico.Item0107;
                case "01.08":
                    return nfse_sigiss204.tsItemListaServico.Item0108;
                case "02.01":
                    return nfse_sigiss204.tsItemListaServico.Item0201;
                case "03.02":
                    return nfse_sigiss204.tsItemListaServico.Item0302;
                case "03.03":
                    return nfse_sigiss204.tsItemListaServico.Item0303;
                case "03.04":
                    return nfse_sigiss204.tsItemListaServico.Item0304;
                case "03.05":
                    return nfse_sigiss204.tsItemListaServico.Item0305;
                case "04.01":
                    return nfse_sigiss204.tsItemListaServico.Item0401;
                case "04.02":
                    return nfse_sigiss204.tsItemListaServico.Item0402;
                case "04.03":
                    return nfse_sigiss204.tsItemListaServico.Item0403;
                case "04.04":
                    return nfse_sigiss204.tsItemListaServico.Item0404;
                case "04.05":
                    return nfse_sigiss204.tsItemListaServico.Item0405;
                case "04.06":
                    return nfse_sigiss204.tsItemListaServico.Item0406;
                case "04.07":
                    return nfse_sigiss204.tsItemListaServico.Item0407;
                case "04.08":
                    return nfse_sigiss204.tsItemListaServico.Item0408;
                case "04.09":
                    return nfse_sigiss204.tsItemListaServico.Item0409;
                case "04.10":
                    return nfse_sigiss204.tsItemListaServico.Item0410;
                case "04.11":
                    return nfse_sigiss204.tsItemListaServico.Item0411;
                case "04.12":
                    return nfse_sigiss204.tsItemListaServico.Item0412;
                case "04.13":
                    return nfse_sigiss204.tsItemListaServico.Item0413;
                case "04.14":
                    return nfse_sigiss204.tsItemListaServico.Item0414;
                case "04.15":
                    return nfse_sigiss204.tsItemListaServico.Item0415;
                case "04.16":
                    return nfse_sigiss204.tsItemListaServico.Item0416;
                case "04.17":
                    return nfse_sigiss204.tsItemListaServico.Item0417;
                case "04.18":
                    return nfse_sigiss204.tsItemListaServico.Item0418;
                case "04.19":
                    return nfse_sigiss204.tsItemListaServico.Item0419;
                case "04.20":
                    return nfse_sigiss204.tsItemListaServico.Item0420;
                case "04.21":
                    return nfse_sigiss204.tsItemListaServico.Item0421;
                case "04.22":
                    return nfse_sigiss204.tsItemListaServico.Item0422;
                case "04.23":
                    return nfse_sigiss204.tsItemListaServico.Item0423;
                case "05.01":
                    return nfse_sigiss204.tsItemListaServico.Item0501;
                case "05.02":
                    return nfse_sigiss204.tsItemListaServico.Item0502;
                case "05.03":
                    return nfse_sigiss204.tsItemListaServico.Item0503;
                case "05.04":
                    return nfse_sigiss204.tsItemListaServico.Item0504;
                case "05.05":
                    return nfse_sigiss204.tsItemListaServico.Item0505;
                case "05.06":
                    return nfse_sigiss204.tsItemListaServico.Item0506;
                case "05.07":
                    return nfse_sigiss204.tsItemListaServico.Item0507;
                case "05.08":
                    return nfse_sigiss204.tsItemListaServico.Item0508;
                case "05.09":
                    return nfse_sigiss204.tsItemListaServico.Item0509;
                case "06.01":
                    return nfse_sigiss204.tsItemListaServico.Item0601;
                case "06.02":
                    return nfse_sigiss204.tsItemListaServico.Item0602;
                case "06.03":
                    return nfse_sigiss204.tsItemListaServico.Item0603;
                case "06.04":
                    return nfse_sigiss204.tsItemListaServico.Item0604;
                case "06.05":
                    return nfse_sigiss204.tsItemListaServico.Item0605;
                case "07.01":
                    return nfse_sigiss204.tsItemListaServico.Item0701;
                case "07.02":
                    return nfse_sigiss204.tsItemListaServico.Item0702;
                case "07.03":
                    return nfse_sigiss204.tsItemListaServico.Item0703;
                case "07.04":
                    return nfse_sigiss204.tsItemListaServico.Item0704;
                case "07.05":
                    return nfse_sigiss204.tsItemListaServico.Item0705;
                case "07.06":
                    return nfse_sigiss204.tsItemListaServico.Item0706;
                case "07.07":
                    return nfse_sigiss204.tsItemListaServico.Item0707;
                case "07.08":
                    return nfse_sigiss204.tsItemListaServico.Item0708;
                case "07.09":
                    return nfse_sigiss204.tsItemListaServico.Item0709;
                case "07.10":
                    return nfse_sigiss204.tsItemListaServico.Item0710;
                case "07.11":
                    return nfse_sigiss204.tsItemListaServico.Item0711;
                case "07.12":
                    return nfse_sigiss204.tsItemListaServico.Item0712;
                case "07.13":
                    return nfse_sigiss204.tsItemListaServico.Item0713;
                case "07.16":
                    return nfse_sigiss204.tsItemListaServico.Item0716;
                case "07.17":
                    return nfse_sigiss204.tsItemListaServico.Item0717;
                case "07.18":
                    return nfse_sigiss204.tsItemListaServico.Item0718;
                case "07.19":
                    return nfse_sigiss204.tsItemListaServico.Item0719;
                case "07.20":
                    return nfse_sigiss204.tsItemListaServico.Item0720;
                case "07.21":
                    return nfse_sigiss204.tsItemListaServico.Item0721;
                case "07.22":
                    return nfse_sigiss204.tsItemListaServico.Item0722;
                case "08.01":
                    return nfse_sigiss204.tsItemListaServico.Item0801;
                case "08.02":
                    return nfse_sigiss204.tsItemListaServico.Item0802;
                case "09.01":
                    return nfse_sigiss204.tsItemListaServico.Item0901;
                case "09.02":
                    return nfse_sigiss204.tsItemListaServico.Item0902;
                case "09.03":
                    return nfse_sigiss204.tsItemListaServico.Item0903;
                case "10.01":
                    return nfse_sigiss204.tsItemListaServico.Item1001;
                case "10.02":
                    return nfse_sigiss204.tsItemListaServico.Item1002;
                case "10.03":
                    return nfse_sigiss204.tsItemListaServico.Item1003;
                case "10.04":
                    return nfse_sigiss204.tsItemListaServico.Item1004;
                case "10.05":
                    return nfse_sigiss204.tsItemListaServico.Item1005;
                case "10.06":
                    return nfse_sigiss204.tsItemListaServico.Item1006;
                case "10.07":
                    return nfse_sigiss204.tsItemListaServico.Item1007;
                case "10.08":
                    return nfse_sigiss204.tsItemListaServico.Item1008;
                case "10.09":
                    return nfse_sigiss204.tsItemListaServico.Item1009;
                case "10.10":
                    return nfse_sigiss204.tsItemListaServico.Item1010;
                case "11.01":
                    return nfse_sigiss204.tsItemListaServico.Item1101;
                case "11.02":
                    return nfse_sigiss204.tsItemListaServico.Item1102;
                case "11.03":
                    return nfse_sigiss204.tsItemListaServico.Item1103;
                case "11.04":
                    return nfse_sigiss204.tsItemListaServico.Item1104;
                case "12.01":
                    return nfse_sigiss204.tsItemListaServico.Item1201;
                case "12.02":
                    return nfse_sigiss204.tsItemListaServico.Item1202;
                case "12.03":
                    return nfse_sigiss204.tsItemListaServico.Item1203;
                case "12.04":
                    return nfse_sigiss204.tsItemListaServico.Item1204;
                case "12.05":
                    return nfse_sigiss204.tsItemListaServico.Item1205;
                case "12.06":
                    return nfse_sigiss204.tsItemListaServico.Item1206;
                case "12.07":
                    return nfse_sigiss204.tsItemListaServico.Item1207;
                case "12.08":
                    return nfse_sigiss204.tsItemListaServico.Item1208;
                case "12.09":
                    return nfse_sigiss204.tsItemListaServico.Item1209;
                case "12.10":
                    return nfse_sigiss204.tsItemListaServico.Item1210;
                case "12.11":
                    return nfse_sigiss204.tsItemListaServico.Item1211;
                case "12.12":
                    return nfse_sigiss204.tsItemListaServico.Item1212;
                case "12.13":
                    return nfse_sigiss204.tsItemListaServico.Item1213;
                case "12.14":
                    return nfse_sigiss204.tsItemListaServico.Item1214;
                case "12.15":
                    return nfse_sigiss204.tsItemListaServico.Item1215;
                case "12.16":
                    return nfse_sigiss204.tsItemListaServico.Item1216;
                case "12.17":
                    return nfse_sigiss204.tsItemListaServico.Item1217;
                case "13.02":
                    return nfse_sigiss204.tsItemListaServico.Item1302;
                case "13.03":
                    return nfse_sigiss204.tsItemListaServico.Item1303;
                case "13.04":
                    return nfse_sigiss204.tsItemListaServico.Item1304;
                case "13.05":
                    return nfse_sigiss204.tsItemListaServico.Item1305;
                case "14.01":
                    return nfse_sigiss204.tsItemListaServico.Item1401;
                case "14.02":
                    return nfse_sigiss204.tsItemListaServico.Item1402;
                case "14.03":
                    return nfse_sigiss204.tsItemListaServico.Item1403;
                case "14.04":
                    return nfse_sigiss204.tsItemListaServico.Item1404;
                case "14.05":
                    return nfse_sigiss204.tsItemListaServico.Item1405;
                case "14.06":
                    return nfse_sigiss204.tsItemListaServico.Item1406;
                case "14.07":
                    return nfse_sigiss204.tsItemListaServico.Item1407;
                case "14.08":
                    return nfse_sigiss204.tsItemListaServico.Item1408;
                case "14.09":
                    return nfse_sigiss204.tsItemListaServico.Item1409;
                case "14.10":
                    return nfse_sigiss204.tsItemListaServico.Item1410;
                case "14.11":
                    return nfse_sigiss204.tsItemListaServico.Item1411;
                case "14.12":
                    return nfse_sigiss204.tsItemListaServico.Item1412;
                case "14.13":
                    return nfse_sigiss204.tsItemListaServico.Item1413;
                case "15.01":
                    return nfse_sigiss204.tsItemListaServico.Item1501;
                case "15.02":
                    return nfse_sigiss204.tsItemListaServico.Item1502;
                case "15.03":
                    return nfse_sigiss204.tsItemListaServico.Item1503;
                case "15.04":
                    return nfse_sigiss204.tsItemListaServico.Item1504;
                case "15.05":
                    return nfse_sigiss204.tsItemListaServico.Item1505;
                case "15.06":
                    return nfse_sigiss204.tsItemListaServico.Item1506;
                case "15.07":
                    return nfse_sigiss204.tsItemListaServico.Item1507;
                case "15.08":
                    return nfse_sigiss204.tsItemListaServico.Item1508;
                case "15.09":
                    return nfse_sigiss204.tsItemListaServico.Item1509;
                case "15.10":
                    return nfse_sigiss204.tsItemListaServico.Item1510;
                case "15.11":
                    return nfse_sigiss204.tsItemListaServico.Item1511;
                case "15.12":
                    return nfse_sigiss204.tsItemListaServico.Item1512;
                case "15.13":
                    return nfse_sigiss204.tsItemListaServico.Item1513;
                case "15.14":
                    return nfse_sigiss204.tsItemListaServico.Item1514;
                case "15.15":
                    return nfse_sigiss204.tsItemListaServico.Item1515;
                case "15.16":
                    return nfse_sigiss204.tsItemListaServico.Item1516;
                case "15.17":
                    return nfse_sigiss204.tsItemListaServico.Item1517;
                case "15.18":
                    return nfse_sigiss204.tsItemListaServico.Item1518;
                case "16.01":
                    return nfse_sigiss204.tsItemListaServico.Item1601;
                case "17.01":
                    return nfse_sigiss204.tsItemListaServico.Item1701;
                case "17.02":
                    return nfse_sigiss204.tsItemListaServico.Item1702;
                case "17.03":
                    return nfse_sigiss204.tsItemListaServico.Item1703;
                case "17.04":
                    return nfse_sigiss204.tsItemListaServico.Item1704;
                case "17.05":
                    return nfse_sigiss204.tsItemListaServico.Item1705;
                case "17.06":
                    return nfse_sigiss204.tsItemListaServico.Item1706;
                case "17.08":
                    return nfse_sigiss204.tsItemListaServico.Item1708;
                case "17.09":
                    return nfse_sigiss204.tsItemListaServico.Item1709;
                case "17.10":
                    return nfse_sigiss204.tsItemListaServico.Item1710;
                case "17.11":
                    return nfse_sigiss204.tsItemListaServico.Item1711;
                case "17.12":
                    return nfse_sigiss204.tsItemListaServico.Item1712;
                case "17.13":
                    return nfse_sigiss204.tsItemListaServico.Item1713;
                case "17.14":
                    return nfse_sigiss204.tsItemListaServico.Item1714;
                case "17.15":
                    return nfse_sigiss204.tsItemListaServico.Item1715;
                case "17.16":
                    return nfse_sigiss204.tsItemListaServico.Item1716;
                case "17.17":
                    return nfse_sigiss204.tsItemListaServico.Item1717;
                case "17.18":
                    return nfse_sigiss204.tsItemListaServico.Item1718;
                case "17.19":
                    return nfse_sigiss204.tsItemListaServico.Item1719;
                case "17.20":
                    return nfse_sigiss204.tsItemListaServico.Item1720;
                case "17.21":
                    return nfse_sigiss204.tsItemListaServico.Item1721;
                case "17.22":
                    return nfse_sigiss204.tsItemListaServico.Item1722;
                case "17.23":
                    return nfse_sigiss204.tsItemListaServico.Item1723;
                case "17.24":
                    return nfse_sigiss204.tsItemListaServico.Item1724;
                case "18.01":
                    return nfse_sigiss204.tsItemListaServico.Item1801;
                case "19.01":
                    return nfse_sigiss204.tsItemListaServico.Item1901;
                case "20.01":
                    return nfse_sigiss204.tsItemListaServico.Item2001;
                case "20.02":
                    return nfse_sigiss204.tsItemListaServico.Item2002;
                case "20.03":
                    return nfse_sigiss204.tsItemListaServico.Item2003;
                case "21.01":
                    return nfse_sigiss204.tsItemListaServico.Item2101;
                case "22.01":
                    return nfse_sigiss204.tsItemListaServico.Item2201;
                case "23.01":
                    return nfse_sigiss204.tsItemListaServico.Item2301;
                case "24.01":
                    return nfse_sigiss204.tsItemListaServico.Item2401;
                case "25.01":
                    return nfse_sigiss204.tsItemListaServico.Item2501;
                case "25.02":
                    return nfse_sigiss204.tsItemListaServico.Item2502;
                case "25.03":
                    return nfse_sigiss204.tsItemListaServico.Item2503;
                case "25.04":
                    return nfse_sigiss204.tsItemListaServico.Item2504;
                case "26.01":
                    return nfse_sigiss204.tsItemListaServico.Item2601;
                case "27.01":
                    return nfse_sigiss204.tsItemListaServico.Item2701;
                case "28.01":
                    return nfse_sigiss204.tsItemListaServico.Item2801;
                case "29.01":
                    return nfse_sigiss204.tsItemListaServico.Item2901;
                case "30.01":
                    return nfse_sigiss204.tsItemListaServico.Item3001;
                case "31.01":
                    return nfse_sigiss204.tsItemListaServico.Item3101;
                case "32.01":
                    return nfse_sigiss204.tsItemListaServico.Item3201;
                case "33.01":
                    return nfse_sigiss204.tsItemListaServico.Item3301;
                case "34.01":
                    return nfse_sigiss204.tsItemListaServico.Item3401;
                case "35.01":
                    return nfse_sigiss204.tsItemListaServico.Item3501;
                case "36.01":
                    return nfse_sigiss204.tsItemListaServico.Item3601;
                case "37.01":
                    return nfse_sigiss204.tsItemListaServico.Item3701;
                case "38.01":
                    return nfse_sigiss204.tsItemListaServico.Item3801;
                case "39.01":
                    return nfse_sigiss204.tsItemListaServico.Item3901;
                case "40.01":
                    return nfse_sigiss204.tsItemListaServico.Item4001;
            }
            // Unmatched codes silently become Item0101, so an unknown item code still passes the
            // schema check.
            return nfse_sigiss204.tsItemListaServico.Item0101;
        }

        /// <summary>
        /// Builds the RetCancelamento fragment that BeltaroCancelarNfse wraps in
        /// CancelarNfseResposta, filled only from the request and the clock. The CNPJ is always
        /// written as a Cnpj element and CodigoCancelamento as 2.
        /// </summary>
        private string MontaRetCancelamento(string respPrefeitura, BeltaroCancelarNfseEnvio envio)
        {
            // The request number is normalized by retornaNumeroNfse first. VerificaNumeroNfseParam
            // then either keeps that value or normalizes it again, which gives the same result for
            // a digit-only value.
            string numNota = retornaNumeroNfse(envio.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero);
            string cnpj = envio.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.Item;
            // DataHora is the local time of this machine when the reply is built, not a time
            // reported by the provider.
            string data = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");

            string numNotaCanc = "";
            numNotaCanc = VerificaNumeroNfseParam(cnpj, numNota);
            string retorno = "<RetCancelamento><NfseCancelamento versao=\"2.04\"><Confirmacao><Pedido><InfPedidoCancelamento><IdentificacaoNfse><Numero>" + numNotaCanc + "</Numero><CpfCnpj><Cnpj>" + cnpj + "</Cnpj></CpfCnpj><InscricaoMunicipal>" + envio.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.InscricaoMunicipal + "</InscricaoMunicipal><CodigoMunicipio>" + envio.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CodigoMunicipio.ToString() + "</CodigoMunicipio></IdentificacaoNfse><CodigoCancelamento>2</CodigoCancelamento></InfPedidoCancelamento></Pedido><DataHora>" + data + "</DataHora></Confirmacao></NfseCancelamento></RetCancelamento>";


            return retorno;

        }
        /// <summary>
        /// Turns the provider messages into a string of MensagemRetorno fragments without the
        /// ListaMensagemRetorno wrapper. The text must be well-formed XML, or LoadXml throws into
        /// the caller's catch.
        /// </summary>
        private string montaMensagemRetorno(string resposta,string cnpj)
        {
            XmlDocument xmltmp = new XmlDocument();
            xmltmp.LoadXml(resposta);
            // Resultado elements are preferred. MensagemRetorno elements are searched only when no
            // Resultado exists.
            XmlNodeList node = xmltmp.GetElementsByTagName("Resultado", "*");
            if (node == null || node.Count == 0)
                node = xmltmp.GetElementsByTagName("MensagemRetorno", "*");

            string listaMsg = "";
            foreach (XmlNode nodemsg in node)
            {
                // Children are read by position as code, message and correction, and a missing
                // child gives an empty string instead of throwing.
                string cod = nodemsg.ChildNodes.Item(0) != null ? nodemsg.ChildNodes.Item(0).InnerText : "";
                string mens = nodemsg.ChildNodes.Item(1) != null ? nodemsg.ChildNodes.Item(1).InnerText : "";
                string corre = nodemsg.ChildNodes.Item(2) != null ? nodemsg.ChildNodes.Item(2).InnerText : "";
                // An empty correction gets a fixed instruction text, and an empty message then
                // borrows the correction. For example, a node with only a code yields that code
                // with the instruction text as both Mensagem and Correcao.
                if (corre.Equals("")) corre = "Verificar mensagem de erro e realizar a correção";
                if (mens.Equals("")) mens = corre;

                if (!cod.Equals("L158") && !cod.Equals("E179"))
                {
                    listaMsg += "<MensagemRetorno><Codigo>" + cod + "</Codigo><Mensagem>" + mens + "</Mensagem><Correcao>" + corre + "</Correcao></MensagemRetorno>";
                }
                else
                {
                    listaMsg += "<MensagemRetorno><Codigo>" + cod + "</Codigo><Mensagem>" + mens + "</Mensagem><Correcao>" + corre + "</Correcao></MensagemRetorno>";
                }
            }
            // When nothing was collected, a single message with code 99 is returned, so the
            // wrapper built by the caller is never empty.
            if (listaMsg.Equals(""))
            {
                listaMsg = "<MensagemRetorno><Codigo>99</Codigo><Mensagem>nota não encontrado na base de dados da prefeitura</Mensagem><Correcao>Realize nova consulta!</Correcao></MensagemRetorno>";
            }

            return listaMsg;
        }
        
        /// <summary>
        /// Decides, per CNPJ, whether an invoice number is kept exactly as the municipality sent it
        /// or normalized by retornaNumeroNfse.
        /// </summary>
        public static string VerificaNumeroNfseParam(string psCnpj, string psNumeroNfse)
        {
            // CarregaParamNumeroNotaPrefeitura reads integrador_nfse.xml on every call, so a
            // missing or malformed file makes this method throw.
            if (CarregaParamNumeroNotaPrefeitura(psCnpj))
            {
                return psNumeroNfse;
            }
            else
            {
                return retornaNumeroNfse(psNumeroNfse);
            }
        }

        /// <summary>
        /// Normalizes an invoice number to plain digits. A value longer than 11 characters after
        /// trimming loses its first four characters, and the rest is parsed as Int64 to drop
        /// leading zeros. For example, "999900000123" (12 characters) becomes "00000123" and then
        /// "123", and "000456" becomes "456".
        /// </summary>
        public static string retornaNumeroNfse(string numeroNfse)
        {
            try
            {
                if (numeroNfse.Trim().Length > 11)
                {
                    numeroNfse = Int64.Parse(numeroNfse.Substring(4)).ToString();
                }
                else
                {
                    // Empty input is returned unchanged. Null input throws on the Trim call above,
                    // and the catch returns it as null.
                    if (numeroNfse != null && numeroNfse != "")
                    {
                        numeroNfse = Int64.Parse(numeroNfse).ToString();
                    }
                }

                return numeroNfse;
            }
            catch
            {
                // Any parse failure, such as letters or a value beyond the Int64 range, returns
                // the input unchanged instead of throwing.
                return numeroNfse;
            }

        }

        /// <summary>
        /// Looks up the CNPJ in integrador_nfse.xml in the current working directory and returns
        /// true only when its numeroNotaPrefeitura setting is exactly "s".
        /// </summary>
        public static bool CarregaParamNumeroNotaPrefeitura( string cnpj)
        {
            XmlDocument retorno = new XmlDocument();
            retorno.Load("integrador_nfse.xml");
            // The second top-level node is taken as the root, which assumes the file starts with
            // one node, usually the XML declaration, before the root element.
            XmlNode nos = retorno.FirstChild.NextSibling;

            string numeroNotaPrefeitura = "";
            // Each child entry is matched by the text of its first child; after a match, every
            // following sibling is scanned for numeroNotaPrefeitura. If the CNPJ appears more than
            // once, the last value found wins.
            foreach (XmlNode x in nos)
            {
                XmlNode node = x.FirstChild;
                if (node.InnerText.Equals(cnpj))
                {
                    node = node.NextSibling;
                    while (node != null)
                    {
                        if (node.LocalName.Equals("numeroNotaPrefeitura"))
                            numeroNotaPrefeitura = node.InnerText;
                        node = node.NextSibling;
                    }
                }
            }
            // A missing entry or setting leaves the empty string and returns false, so numbers are
            // then normalized.
            return numeroNotaPrefeitura.Equals("s");
        }

        /// <summary>
        /// Posts the XML inside a SOAP envelope to url and returns the raw response body as text;
        /// every send-based Beltaro* method goes through here, and callers unescape and trim what
        /// it returns.
        /// </summary>
        private string Transmite(string url, X509Certificate2 certificado, string operacao, string xml, string cnpj, string ambiente)
        {
            // ServicePointManager settings are process-wide, so this forces TLS 1.2 for every
            // later HttpWebRequest in the process, not just this one.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // The callback accepts a server certificate only when the standard checks report no
            // policy errors.
            ServicePointManager.ServerCertificateValidationCallback += (sender, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == SslPolicyErrors.None; };

            HttpWebRequest httpWebRequest = (HttpWebRequest)System.Net.WebRequest.Create(url);

            // The comparison is case-insensitive here, and the client certificate is sent only for
            // https endpoints.
            if (url.ToLower().StartsWith("https")) 
            {
                httpWebRequest.ClientCertificates.Add(certificado);
            }
            httpWebRequest.Method = "POST";
            httpWebRequest.ContentType = "text/xml;charset=UTF-8";

            // When the per-CNPJ setting "layoutTaubate" is "sim", url is replaced by one of two
            // fixed endpoints, chosen by whether ambiente is "h". The request was already created
            // from the original url, so the replacement only changes the ws namespace in the
            // envelope and the logged URL.
            if (FunGenericas.BuscaComplementosConfigurador(cnpj, "layoutTaubate").Trim().ToLower().Equals("sim"))
            {
                if (ambiente.Equals("h"))
                {
                    url = "https://testetaubateabrasf.meumunicipio.online/ws";
                }
                else 
                {
                    url = "https://abrasftaubate.meumunicipio.online/ws";
                }
            }	

            // The payload is placed unescaped inside a CDATA section in an <xml> element, under a
            // ws:<operacao> element whose namespace is the URL.
            string soap = "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:ws=\"" + url + "\"><soapenv:Header/><soapenv:Body><ws:" + operacao + "><xml><![CDATA[" + xml + "]]></xml></ws:" + operacao + "></soapenv:Body></soapenv:Envelope>";
            Log.WriteLine("URL DO SOAP: " + url);
            Log.WriteLine("soap: \n" + soap);

            // "Timeout" is read per CNPJ in seconds. A text that is not a number leaves 0, and any
            // value of 100 or less keeps the request's default, so "120" gives 120000 ms and "60"
            // changes nothing.
            string tmpTimeout = FunGenericas.BuscaComplementosConfigurador(cnpj, "Timeout").Trim();
            int tTimeOut = 0;
            int.TryParse(tmpTimeout, out tTimeOut);
            if (tTimeOut > 100)
            {
                int timeOutOriginal = httpWebRequest.Timeout;
                httpWebRequest.Timeout = tTimeOut * 1000;
                Log.WriteLine("Timeout alterado de " + timeOutOriginal + " para: " + httpWebRequest.Timeout);
            }


            UTF8Encoding encoding = new UTF8Encoding();
            byte[] bytes = encoding.GetBytes(soap);

            // ContentLength is set from the encoded bytes, not from the string length, because
            // UTF-8 accented characters take more than one byte.
            httpWebRequest.ContentLength = bytes.Length;

            Stream requestStream = httpWebRequest.GetRequestStream();
            requestStream.Write(bytes, 0, bytes.Length);
            requestStream.Close();

            // GetResponse throws WebException for error HTTP statuses and timeouts. No caller
            // catches it around Transmite, so those failures reach the plugin's caller.
            WebResponse webResponse = httpWebRequest.GetResponse();

            StreamReader sr = new StreamReader(webResponse.GetResponseStream());
            string result = sr.ReadToEnd();
            sr.Close();

            return result;
        }

        /// <summary>
        /// Turns a date text into yyyy-MM-ddTHH:mm:ss. Parsing uses en-US rules first and the
        /// current culture second, and if both fail, the current local time is used, so this method
        /// never throws and never returns the input unchanged.
        /// </summary>
        private string FormataData(string data)
        {
            try
            {
                // Under en-US rules a slash-separated date is read month first, so an ambiguous
                // day/month text can come out with day and month swapped instead of failing.
                data = Convert.ToDateTime(data, new System.Globalization.CultureInfo("en-US")).ToString("yyyy-MM-ddTHH:mm:ss");
            }
            catch (Exception)
            {
                try
                {
                    Log.WriteLine("erro FormataData(1)");
                    data = Convert.ToDateTime(data).ToString("yyyy-MM-ddTHH:mm:ss");
                }
                catch (Exception)
                {
                    Log.WriteLine("erro FormataData(2)");
                    // The current time replaces a date that cannot be parsed; the two log lines
                    // show which fallback was taken.
                    data = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
                }
            }

            return data;
        }

		/* Função que converte retorno em branco da consulta de lote */
		public string ConverteConsultarLoteRpsResposta(string resp)
        {


			// Turns a raw batch-query reply into a ConsultarLoteRpsResposta string. It uses the
			// same &lt;/&gt; unescaping and the same 27-character closing-tag cut as
			// BeltaroConsultarLoteRps, then builds either one CompNfse under Situacao 4 or a
			// message list.
			if (resp.Contains("&lt;") || resp.Contains("&gt;"))
			{
				resp = resp.Replace("&lt;", "<").Replace("&gt;", ">");
				int posinicio = resp.IndexOf("<ConsultarLoteRpsResposta");
				resp = resp.Substring(posinicio);
				int tmp = resp.LastIndexOf("</ConsultarLoteRpsResposta>") + 27;
				resp = resp.Substring(0, tmp);
				Log.WriteLine("RESPOSTA TRATADA\r\n" + resp);
			}
			XmlDocument xmltmp = new XmlDocument();
			string resposta = "";
			try
			{
				// A reply that is not well-formed XML throws here and ends in the E99 reply with
				// Situacao 1 from the catch.
				xmltmp.LoadXml(resp);
				XmlNodeList node3 = xmltmp.GetElementsByTagName("ConsultarLoteRpsResposta", "*");
				if (node3 == null && node3.Count == 0){
					node3 = xmltmp.GetElementsByTagName("MensagemRetorno", "*");
				}
				Log.WriteLine("Resposta convertida: \n" + resp);

				if (resp == ""){
					return "<ConsultarLoteRpsResposta xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><Situacao>1</Situacao><ListaMensagemRetorno><MensagemRetorno><Codigo>E999</Codigo><Mensagem>Resposta da Prefeitura retornada vazia</Mensagem><Correcao>Verefique se os campos enviados estão com o número corretos de caracteres a ser enviados!</Correcao></MensagemRetorno></ListaMensagemRetorno></ConsultarLoteRpsResposta>";
				}

				XmlNodeList node = null;
				XmlNodeList node2 = null;
				XmlNodeList numeroNfseNode = null;
				XmlNodeList serieNfse = null;
				XmlNodeList Identificacaorps = null;
				XmlNodeList codigoVerificacao = null;
				String iDRps = "";
				String serieRps = "";
				xmltmp.LoadXml(resp);
				node2 = xmltmp.GetElementsByTagName("DataEmissao", "*");
				numeroNfseNode = xmltmp.GetElementsByTagName("Numero", "*");
				serieNfse = xmltmp.GetElementsByTagName("Serie", "*");
				codigoVerificacao = xmltmp.GetElementsByTagName("CodigoVerificacao", "*");
				resp = "";
				String situacao =  "";
				// Only the first IdentificacaoRps is read, by position (number, then series), and
				// a reply without it leaves both values empty.
				Identificacaorps = xmltmp.GetElementsByTagName("IdentificacaoRps", "*");
				if (Identificacaorps.Count > 0){
					iDRps = Identificacaorps[0].ChildNodes.Item(0).InnerText;
					serieRps = Identificacaorps[0].ChildNodes.Item(1).InnerText;
				}
				// Empty RPS fields get placeholders so the rebuilt reply never has empty Numero or
				// Serie: number "0" and series ".".
				if (iDRps == ""){
				iDRps = "0";
				}
				if (serieRps == ""){
					serieRps = ".";
				}
				// The invoice values are inserted as received, with no FormataData call, so
				// DataEmissao and Competencia keep the provider's own format.
				if (numeroNfseNode != null && numeroNfseNode.Count > 0){
					resposta = "<ConsultarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><Situacao>4</Situacao><ListaNfse><CompNfse><Nfse><InfNfse><Numero>" + numeroNfseNode[0].InnerText + "</Numero><CodigoVerificacao>" + codigoVerificacao[0].InnerText + "</CodigoVerificacao><DataEmissao>" + node2[0].InnerText + "</DataEmissao><DeclaracaoPrestacaoServico><InfDeclaracaoPrestacaoServico><Rps><IdentificacaoRps><Numero>" + iDRps + "</Numero><Serie>" + serieRps + "</Serie><Tipo>1</Tipo></IdentificacaoRps><DataEmissao>" + node2[0].InnerText + "</DataEmissao><Status>1</Status></Rps><Competencia>" + node2[0].InnerText + "</Competencia></InfDeclaracaoPrestacaoServico></DeclaracaoPrestacaoServico></InfNfse></Nfse></CompNfse></ListaNfse></ConsultarLoteRpsResposta>";
				}
				else
				{
					if (numeroNfseNode == null || numeroNfseNode.Count == 0){
						node = xmltmp.GetElementsByTagName("MensagemRetorno", "*");
						if (node.Count == 0)
						{
							resp = "<MensagemRetorno><Codigo>E999</Codigo><Mensagem>Resposta da Prefeitura retornada vazia</Mensagem><Correcao>Verefique se os campos enviados estão com o número corretos de caracteres a ser enviados!</Correcao></MensagemRetorno>";
						}
						// Codigo and Mensagem are paired by index across the document, as in
						// BeltaroConsultarNfseRps. Each appended message sets Situacao to 3; if no
						// Codigo exists, situacao stays empty.
						XmlNodeList cmensagem = xmltmp.GetElementsByTagName("Codigo", "*");
						XmlNodeList emensagem = xmltmp.GetElementsByTagName("Mensagem", "*");
						XmlNodeList correcao  = xmltmp.GetElementsByTagName("Correcao", "*");
						for (int i = 0; i < cmensagem.Count;i++)
						{
							resp = resp + "<MensagemRetorno><Codigo>" + cmensagem[i].InnerText + "</Codigo><Mensagem>" + emensagem[i].InnerText + "</Mensagem></MensagemRetorno>";
							situacao = "3";
							Log.WriteLine("RESP "+resp);
						}

					}
					else{
						resp = "<MensagemRetorno><Codigo>E999</Codigo><Mensagem>Lote ainda não processado.</Mensagem><Correcao>Realize a Consulta do Lote mais tarde!</Correcao></MensagemRetorno>";
						situacao=  "2";
					}

					// The message list is wrapped with the xsi and xsd declarations and the
					// Situacao chosen above.
					resposta = "<ConsultarLoteRpsResposta xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><Situacao>" + situacao + "</Situacao><ListaMensagemRetorno>" + resp + "</ListaMensagemRetorno></ConsultarLoteRpsResposta>";
				}
			}
			catch (Exception e)
			{
				Log.WriteLine("ERRO  ConverteConsultarLoteRpsResposta(): " + e.Message);
				// The exception text goes into Mensagem, and the reply is marked Situacao 1.
				resposta = "<ConsultarLoteRpsResposta xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><Situacao>1</Situacao><ListaMensagemRetorno><MensagemRetorno><Codigo>E99</Codigo><Mensagem>" + e.ToString() + "</Mensagem><Correcao>Verficiar Log do integrador para identificar erro.</Correcao></MensagemRetorno></ListaMensagemRetorno></ConsultarLoteRpsResposta>";
			}

			return resposta;
        }

        /// <summary>
        /// Drops the first four characters of numbers longer than nine characters, and returns
        /// shorter numbers unchanged. For example, "1234000056" becomes "000056"; a null input
        /// throws on Length.
        /// </summary>
        private string FormataNumero(string psnumero)
        {
            if (psnumero.Length > 9)
            {
                return psnumero.Substring(4);
            }
            else
            {
                return psnumero;
            }
        }
    }
}
