/*
 * Looks up a NIP through a REST API for today's date, using a three-second client timeout, and
 * hands back the deserialized body.
 */
using System;

using Utilities.ExternalServices;
using RestSharp;

namespace ShopService.ExternalServices
{
    class BialaListaService : IDisposable
	{
		private RestClient restClient = new RestClient(Models.Settings.GetInstance().BialaListaApiUrl){ Timeout = 3000 };
		public BialaListaResponseModel PobierzInformacjeNaPodstawieNIP(string nip)
		{
			RestRequest request = new RestRequest(@"api/search/nip/{nip}", Method.GET);
			request.AddUrlSegment("nip", nip);
			request.AddParameter("date", DateTime.Now.ToString("yyyy-MM-dd") ?? "");

			// A failed request does not throw here, and Data can come back null;
			// WeryfikujVatCzynny handles that with ?. before reading Result.
			var response = restClient.Execute<BialaListaResponseModel>(request);
			return response.Data;
		}

		public void Dispose()
		{
			restClient = null;
		}
	}
}
