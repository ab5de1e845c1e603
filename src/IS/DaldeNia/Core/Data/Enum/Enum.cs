// The medical certificate operation's form base (FakeMedicalCertificateOperationEditWinForm) imports this namespace but uses none of its types, so it is declared here empty.
namespace IS.DaldeNia.Core.Data.Enum
{
}
