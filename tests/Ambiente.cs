/*
 * Builds a working folder with the integrator settings for two companies, once per test run, and
 * makes it the process's current directory. It also deserializes the example envelopes that the
 * tests start from. The static constructor runs before the first use of CNPJ,
 * CNPJ_NUMERO_PREFEITURA or Exemplo, so any test that touches Ambiente finds the folder ready. The
 * assembly attribute keeps tests from running in parallel.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace plugin_sigiss204.Tests
{
    /* Pasta de trabalho do plug-in (integrador_nfse.xml, controle\) com duas empresas:
     * 11222333000181 numeroNotaPrefeitura n, formataNumero sim; 99888777000166 numeroNotaPrefeitura s, formataNumero nao */
    public static class Ambiente
    {
        public static readonly string CNPJ = "11222333000181";
        public static readonly string CNPJ_NUMERO_PREFEITURA = "99888777000166";
        /// <summary>
        /// This is read from the base directory before the constructor body changes the current
        /// directory, so Exemplo still reads exemplos beside the test binaries.
        /// </summary>
        static readonly string pastaTestes = AppDomain.CurrentDomain.BaseDirectory;

        static Ambiente()
        {
            string pasta = Path.Combine(pastaTestes, "trabalho");
            Directory.CreateDirectory(pasta);
            // cnpj must stay the first child of empresa, because BuscaComplementosConfigurador
            // matches a company by the text of its first child.
            File.WriteAllText(Path.Combine(pasta, "integrador_nfse.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><integrador>"
                + Empresa(CNPJ, "n", "sim") + Empresa(CNPJ_NUMERO_PREFEITURA, "s", "nao") + "</integrador>");
            // BuscaComplementosConfigurador loads integrador_nfse.xml by a relative path, so it
            // resolves against this folder.
            Directory.SetCurrentDirectory(pasta);
        }

        static string Empresa(string cnpj, string numeroNotaPrefeitura, string formataNumero)
        {
            return "<empresa><cnpj>" + cnpj + "</cnpj><numeroNotaPrefeitura>" + numeroNotaPrefeitura + "</numeroNotaPrefeitura><formataNumero>"
                + formataNumero + "</formataNumero><Timeout>30</Timeout><layoutTaubate>nao</layoutTaubate></empresa>";
        }

        /* Envelope de exemplo do integrador, lido na pasta de trabalho */
        public static T Exemplo<T>(string operacao)
        {
            using (StreamReader sr = new StreamReader(Path.Combine(pastaTestes, "exemplos", operacao + ".xml")))
                return (T)new XmlSerializer(typeof(T)).Deserialize(sr);
        }
    }
}
