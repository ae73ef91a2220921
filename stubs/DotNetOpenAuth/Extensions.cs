// Stand-in for DotNetOpenAuth's attribute exchange and simple registration extensions
// (DotNetOpenAuth.OpenId.Extensions.AttributeExchange / .SimpleRegistration), written from the callers in teltelix.Cas
// (Web/Login.aspx.cs: LoginButton_Click asks for e-mail and name attributes with a FetchRequest).
// Flow: the relying party stand-in (OpenIdRelyingParty.cs) passes the asked attributes to the stand-in provider
// page as simple registration field names (openid.sreg.required=email,fullname,...), mapped by Constants below.
using System.Collections.Generic;

namespace DotNetOpenAuth.OpenId.Extensions.AttributeExchange
{
    /// <summary>The attribute exchange type URIs the callers ask for.</summary>
    public static class WellKnownAttributes
    {
        public static class Contact
        {
            public const string Email = "http://axschema.org/contact/email";
        }

        public static class Name
        {
            public const string FullName = "http://axschema.org/namePerson";
            public const string First = "http://axschema.org/namePerson/first";
            public const string Last = "http://axschema.org/namePerson/last";
        }
    }

    /// <summary>One attribute asked of the provider.</summary>
    public class AttributeRequest
    {
        public AttributeRequest(string typeUri, bool isRequired)
        {
            TypeUri = typeUri;
            IsRequired = isRequired;
        }

        public string TypeUri { get; private set; }

        public bool IsRequired { get; private set; }
    }

    /// <summary>The attributes asked of the provider with a sign-in request.</summary>
    public class FetchRequest
    {
        private readonly List<AttributeRequest> attributes = new List<AttributeRequest>();

        public List<AttributeRequest> Attributes
        {
            get { return attributes; }
        }
    }
}

namespace DotNetOpenAuth.OpenId.Extensions.SimpleRegistration
{
    using DotNetOpenAuth.OpenId.Extensions.AttributeExchange;

    /// <summary>Simple registration field names for the attribute exchange types.</summary>
    public static class Constants
    {
        public static string FieldOf(string typeUri)
        {
            switch (typeUri)
            {
                case WellKnownAttributes.Contact.Email:
                    return "email";
                case WellKnownAttributes.Name.FullName:
                case WellKnownAttributes.Name.First:
                case WellKnownAttributes.Name.Last:
                    return "fullname";
                default:
                    return typeUri;
            }
        }
    }
}
