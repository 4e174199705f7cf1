using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Transactions;

namespace DaneKontrahentaLib.GusServiceReference
{
    /// <summary>
    /// The operations of the GUS BIR register service (SOAP 1.2) that GusService calls.
    /// </summary>
    [ServiceContract(Namespace = "http://CIS/BIR/PUBL/2014/07", ConfigurationName = "GusServiceReference.IUslugaBIRzewnPubl")]
    public interface IUslugaBIRzewnPubl
    {
        [OperationContract(Action = "http://CIS/BIR/PUBL/2014/07/IUslugaBIRzewnPubl/Zaloguj", ReplyAction = "http://CIS/BIR/PUBL/2014/07/IUslugaBIRzewnPubl/ZalogujResponse")]
        string Zaloguj(string pKluczUzytkownika);

        [OperationContract(Action = "http://CIS/BIR/PUBL/2014/07/IUslugaBIRzewnPubl/DaneSzukajPodmioty", ReplyAction = "http://CIS/BIR/PUBL/2014/07/IUslugaBIRzewnPubl/DaneSzukajPodmiotyResponse")]
        string DaneSzukajPodmioty(ParametryWyszukiwania pParametryWyszukiwania);

        [OperationContract(Action = "http://CIS/BIR/PUBL/2014/07/IUslugaBIRzewnPubl/Wyloguj", ReplyAction = "http://CIS/BIR/PUBL/2014/07/IUslugaBIRzewnPubl/WylogujResponse")]
        bool Wyloguj(string pIdentyfikatorSesji);
    }

    /// <summary>
    /// Search criteria; GusService fills Nipy (NIPs joined with commas).
    /// </summary>
    [DataContract(Name = "ParametryWyszukiwania", Namespace = "http://CIS/BIR/PUBL/2014/07/DataContract")]
    public class ParametryWyszukiwania
    {
        [DataMember(EmitDefaultValue = false)]
        public string Nip { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Nipy { get; set; }
    }

    public class UslugaBIRzewnPublClient : ClientBase<IUslugaBIRzewnPubl>, IUslugaBIRzewnPubl
    {
        public UslugaBIRzewnPublClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public string Zaloguj(string pKluczUzytkownika) => wywolaj(() => Channel.Zaloguj(pKluczUzytkownika));

        public string DaneSzukajPodmioty(ParametryWyszukiwania pParametryWyszukiwania) => wywolaj(() => Channel.DaneSzukajPodmioty(pParametryWyszukiwania));

        public bool Wyloguj(string pIdentyfikatorSesji) => wywolaj(() => Channel.Wyloguj(pIdentyfikatorSesji));

        /// <summary>
        /// Under Mono a call through this binding leaves a transaction of its own as Transaction.Current,
        /// and every SqlConnection opened afterwards on the thread fails; the caller's one is put back.
        /// </summary>
        private static T wywolaj<T>(System.Func<T> wywolanie)
        {
            Transaction poprzednia = Transaction.Current;
            try
            {
                return wywolanie();
            }
            finally
            {
                Transaction.Current = poprzednia;
            }
        }
    }
}
