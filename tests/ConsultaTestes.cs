/*
 * Drives the plug-in's three query operations against a ServicoSigiss. Each test first sends lotes
 * through EnviaLote, then queries with an example envelope from Ambiente.Exemplo with one or two
 * fields changed, and checks element texts of the answer through ServicoSigiss.Textos. xUnit
 * builds a new class instance for each test and calls Dispose after it, so each test gets its own
 * service. The expected numbers rely on NFS-e numbering starting at 1 in every test. One test also
 * calls ConverteConsultarLoteRpsResposta directly on a fixed reply.
 */
using System;
using nfsetipos;
using Xunit;

namespace plugin_sigiss204.Tests
{
    public class ConsultaTestes : IDisposable
    {
        readonly ServicoSigiss sigiss = new ServicoSigiss();
        /// <summary>
        /// Expected NFS-e numbers are this year followed by 11 digits; for example, NFS-e 2 is ano
        /// + "00000000002".
        /// </summary>
        readonly string ano = DateTime.Now.Year.ToString();

        public void Dispose()
        {
            sigiss.Dispose();
        }

        /// <summary>
        /// It is static and takes the service as an argument, so it can also query the second
        /// service built with true.
        /// </summary>
        static string ConsultaLote(ServicoSigiss servico, string protocolo)
        {
            BeltaroConsultarLoteRpsEnvio envio = Ambiente.Exemplo<BeltaroConsultarLoteRpsEnvio>("ConsultarLoteRps");
            envio.ConsultarLoteRpsEnvio.Protocolo = protocolo;
            string resposta = "";
            // No certificate is passed, and the answer comes back through the ref string.
            servico.Plugin.BeltaroConsultarLoteRps(envio, servico.Url, null, ref resposta);
            return resposta;
        }

        string ConsultaRps(string numero)
        {
            BeltaroConsultarNfseRpsEnvio envio = Ambiente.Exemplo<BeltaroConsultarNfseRpsEnvio>("ConsultarNfseRps");
            envio.ConsultarNfseRpsEnvio.IdentificacaoRps.Numero = numero;
            string resposta = "";
            sigiss.Plugin.BeltaroConsultarNfseRps(envio, sigiss.Url, null, ref resposta);
            return resposta;
        }

        [Fact]
        public void ConsultarLoteRps_responde_a_nfse_do_lote_e_a_mensagem_do_protocolo_desconhecido()
        {
            // The protocol used is the first Protocolo text in the answer that EnviaLote returns.
            string protocolo = ServicoSigiss.Textos(sigiss.EnviaLote(), "Protocolo")[0];

            string resposta = ConsultaLote(sigiss, protocolo);
            Assert.Equal("4", Assert.Single(ServicoSigiss.Textos(resposta, "Situacao")));
            // Assert.Equal compares the arrays in order, so the NFS-e number 1 must come before
            // the RPS number 101.
            Assert.Equal(new[] { "1", "101" }, ServicoSigiss.Textos(resposta, "Numero"));

            // 999 is a protocol that no lote has received, and the answer must still carry
            // Situacao 3 next to code E86.
            resposta = ConsultaLote(sigiss, "999");
            Assert.Equal("3", Assert.Single(ServicoSigiss.Textos(resposta, "Situacao")));
            Assert.Equal("E86", Assert.Single(ServicoSigiss.Textos(resposta, "Codigo")));

            /* Resposta da Prefeitura convertida por ConverteConsultarLoteRpsResposta: a NFS-e com o seu RPS */
            resposta = new plugins.plugin_sigiss204().ConverteConsultarLoteRpsResposta("<ConsultarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><Situacao>4</Situacao><ListaNfse><CompNfse><Nfse><InfNfse><Numero>"
                + ano + "00000000001</Numero><CodigoVerificacao>AB12CD34</CodigoVerificacao><DataEmissao>" + ano + "-12-18T10:00:00</DataEmissao><DeclaracaoPrestacaoServico><InfDeclaracaoPrestacaoServico><Rps><IdentificacaoRps><Numero>101</Numero><Serie>A</Serie><Tipo>1</Tipo></IdentificacaoRps>"
                + "</Rps></InfDeclaracaoPrestacaoServico></DeclaracaoPrestacaoServico></InfNfse></Nfse></CompNfse></ListaNfse></ConsultarLoteRpsResposta>");
            // Here the 15-digit number in the reply passes through unchanged, unlike the 1 the
            // live query above yields.
            Assert.Equal(new[] { ano + "00000000001", "101" }, ServicoSigiss.Textos(resposta, "Numero"));
            Assert.Equal("A", Assert.Single(ServicoSigiss.Textos(resposta, "Serie")));
        }

        [Fact]
        public void ConsultarLoteRps_com_lote_vazio_acha_a_nfse_pelo_arquivo_de_controle()
        {
            // This second service is built with true and disposed by using while sigiss stays
            // open. Its expectations match the first test, so the plug-in must reach NFS-e 1 and
            // RPS 101 here too.
            using (ServicoSigiss vazio = new ServicoSigiss(true))
            {
                string protocolo = ServicoSigiss.Textos(vazio.EnviaLote(), "Protocolo")[0];

                string resposta = ConsultaLote(vazio, protocolo);
                Assert.Equal("4", Assert.Single(ServicoSigiss.Textos(resposta, "Situacao")));
                Assert.Equal(new[] { "1", "101" }, ServicoSigiss.Textos(resposta, "Numero"));
            }
        }

        [Fact]
        public void ConsultarNfseRps_responde_a_nfse_do_rps_enviado_e_a_mensagem_do_rps_desconhecido()
        {
            sigiss.EnviaLote();

            // On a fresh service, RPS 102 of the example lote becomes NFS-e 2.
            Assert.Equal(new[] { ano + "00000000002", "102" }, ServicoSigiss.Textos(ConsultaRps("102"), "Numero"));

            string resposta = ConsultaRps("999");
            // An unknown RPS yields no CompNfse and exactly one ListaMensagemRetorno.
            Assert.Empty(ServicoSigiss.Textos(resposta, "CompNfse"));
            Assert.Single(ServicoSigiss.Textos(resposta, "ListaMensagemRetorno"));
        }

        [Fact]
        public void ConsultarNfse_responde_cada_nfse_da_faixa_e_a_mensagem_da_faixa_vazia()
        {
            sigiss.EnviaLote();
            // This one-RPS lote is renumbered to 103 so it does not repeat an RPS of the first
            // lote, and it is expected to become NFS-e 3.
            BeltaroEnviarLoteRpsEnvio terceira = Ambiente.Exemplo<BeltaroEnviarLoteRpsEnvio>("EnviarLoteRps");
            terceira.EnviarLoteRpsEnvio.LoteRps.QuantidadeRps = 1;
            terceira.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Rps.IdentificacaoRps.Numero = "103";
            sigiss.EnviaLote(terceira);
            BeltaroConsultarNfseEnvio envio = Ambiente.Exemplo<BeltaroConsultarNfseEnvio>("ConsultarNfse");
            // The range is given as plain numbers, 2 to 3, while the answer shows them with the
            // year prefix.
            envio.ConsultarNfseFaixaEnvio.Faixa.NumeroNfseInicial = "2";
            envio.ConsultarNfseFaixaEnvio.Faixa.NumeroNfseFinal = "3";
            string resposta = "";

            sigiss.Plugin.BeltaroConsultarNfse(envio, sigiss.Url, null, ref resposta);
            Assert.Equal(new[] { ano + "00000000002", ano + "00000000003" }, ServicoSigiss.Textos(resposta, "Numero"));
            // Verification codes are checked against those from the per-RPS query, not against
            // fixed values, which ties each NFS-e in the range to its RPS.
            Assert.Equal(new[] { ServicoSigiss.Textos(ConsultaRps("102"), "CodigoVerificacao")[0], ServicoSigiss.Textos(ConsultaRps("103"), "CodigoVerificacao")[0] },
                ServicoSigiss.Textos(resposta, "CodigoVerificacao"));

            // This range lies past the three NFS-e issued, and resposta is overwritten by the
            // second call.
            envio.ConsultarNfseFaixaEnvio.Faixa.NumeroNfseInicial = "7";
            envio.ConsultarNfseFaixaEnvio.Faixa.NumeroNfseFinal = "9";
            sigiss.Plugin.BeltaroConsultarNfse(envio, sigiss.Url, null, ref resposta);
            Assert.Empty(ServicoSigiss.Textos(resposta, "CompNfse"));
            Assert.Single(ServicoSigiss.Textos(resposta, "ListaMensagemRetorno"));
        }
    }
}
