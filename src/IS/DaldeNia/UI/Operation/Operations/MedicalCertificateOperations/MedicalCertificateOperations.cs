// The medical certificate operation's form (MedicalCertificateOperationEditWinForm) imports this namespace but uses none of its types, so it is declared here empty.
namespace IS.DaldeNia.UI.Operation.Operations.MedicalCertificateOperations
{
}
