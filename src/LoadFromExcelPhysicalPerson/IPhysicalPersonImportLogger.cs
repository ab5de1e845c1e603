/*
 * Receives log text one message per Write call; TextLogger writes each line to a file.
 */
namespace IS.DaldeNia.UI.Operation.LoadFromExcelPhysicalPerson
{
    public interface IPhysicalPersonImportLogger
    {
        void Write(string text);
    }
}
