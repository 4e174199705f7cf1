/*
 * Line-item builder for document address data that adds nothing to its base builder.
 */
using cdn_api;
using ApiBuilder;
using ApiBuilder.Builders;
using System.Dynamic;
namespace XLApiBuilder
{
	public class DokumentKntAdres_20231 : BaseDokumentKntAdresBuilder
	{
		public DokumentKntAdres_20231(BaseDokumentBuilder DokumentBuilder) : base(DokumentBuilder)
		{
		}
	}
}
