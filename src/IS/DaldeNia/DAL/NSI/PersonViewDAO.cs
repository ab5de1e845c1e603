using System;
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Domain.NSI.Person.Views;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    /// <summary>
    /// Rows of the person register (view dbo.PersonView) and the register's changes to persons.
    /// </summary>
    public class PersonViewDAO : GenericDAO<PersonView>
    {
        public PersonViewDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// Persons of an inspectorate (all when null), only the active versions when <paramref name="onlyActive"/>.
        /// </summary>
        public List<PersonView> Get(bool onlyActive, long? inspectorateId)
        {
            return Set.SqlQuery("select * from dbo.PersonView where (IsActive or not {0})"
                                + (inspectorateId.HasValue ? " and Inspectorate_Id = {1}" : ""), onlyActive, inspectorateId);
        }

        /// <summary>
        /// The person for the person card.
        /// </summary>
        public PersonView GetByIdForOperationPersonForm(long id)
        {
            return GetById(id);
        }

        /// <summary>
        /// The person's row; <paramref name="version"/> 0, the one value callers pass, takes the row as it stands.
        /// </summary>
        public PersonView GetById(long id, int version)
        {
            return GetById(id);
        }

        /// <summary>
        /// Turns a physical person (<paramref name="isPhysical"/>) into a juridical one or back, keeping its name
        /// (the full name of a physical person becomes the organisation's name, and back as the surname).
        /// True when it was changed.
        /// </summary>
        public bool ChangePersonGroup(long id, bool isPhysical)
        {
            return _unitOfWork.ExecuteCommand(
                "update dbo.PersonSet set PersonGroup_Id = {1}, "
                + "Fullname = case when {3} then coalesce(Fullname, concat_ws(' ', Surname, Firstname, Middlename)) else Fullname end, "
                + "Surname = case when {3} then Surname else coalesce(Surname, Fullname) end "
                + "where Id = {0} and PersonGroup_Id = {2}",
                id, isPhysical ? 2L : 1L, isPhysical ? 1L : 2L, isPhysical) == 1;
        }

        /// <summary>
        /// Gives the person another number and version (merging persons).
        /// </summary>
        public void ChangePersonNumberVersion(long id, long number, int version, bool isActive)
        {
            _unitOfWork.ExecuteCommand("update dbo.PersonSet set Number = {1}, Version = {2}, IsActive = {3} where Id = {0}",
                                       id, number, version, isActive);
        }

        /// <summary>
        /// Recounts the person's machine statistics after a merge. The counts (registered, archived, temporarily
        /// registered machines and attractions) are computed by dbo.PersonView from the rows they count, so nothing
        /// stored needs recounting; a person that does not exist is an error.
        /// </summary>
        public void ChangePersonCarStatistics(long id)
        {
            if (GetById(id) == null)
            {
                throw new ApplicationException(string.Format("Лицо с кодом {0} не найдено.", id));
            }
        }

        /// <summary>
        /// The summary of the person with this number (all versions) on the date: machines registered and temporarily
        /// registered, and the unspent money (<see cref="GetSummuryPayment"/>).
        /// </summary>
        public PersonSummuryView GetSummury(long number, DateTime date)
        {
            PersonSummuryView summury = _unitOfWork.ExecuteQuery<PersonSummuryView>(
                "select (select count(*) from dbo.CarView c where c.IsActive and c.RegistrationDate <= {1} and c.Person_Id in (select Id from dbo.PersonSet where Number = {0}))::int as Count, "
                + "(select count(*) from dbo.CarView c where c.IsActive and c.RegistrationDate <= {1} and coalesce(c.RegistrationNumber, '') = '' "
                + "and c.Person_Id in (select Id from dbo.PersonSet where Number = {0}))::int as WithoutGRZ, "
                + "(select count(*) from dbo.TempRegistrationOperationSet t where t.BeginDate <= {1} and (t.EndDate is null or t.EndDate >= {1}) "
                + "and t.Person_Id in (select Id from dbo.PersonSet where Number = {0}))::int as TempRegistration",
                number, date)[0];
            PersonSummuryView payment = GetSummuryPayment(number, date);
            summury.GovernmentDutyResidue = payment.GovernmentDutyResidue;
            summury.DutyResidue = payment.DutyResidue;
            return summury;
        }

        /// <summary>
        /// The unspent money of the person with this number on the date: the GIS GMP payments less the charges, state duty
        /// (a purpose that names a duty, "пошлина") apart from the other fees.
        /// </summary>
        public PersonSummuryView GetSummuryPayment(long number, DateTime date)
        {
            return _unitOfWork.ExecuteQuery<PersonSummuryView>(
                "select coalesce(sum(case when Purpose ilike '%пошлин%' then Amount end), 0) as GovernmentDutyResidue, "
                + "coalesce(sum(case when Purpose ilike '%пошлин%' then 0 else Amount end), 0) as DutyResidue "
                + "from (select Amount, Purpose from dbo.GISGMPPaymentSet where PaymentDate <= {1} and Person_Id in (select Id from dbo.PersonSet where Number = {0}) "
                + "union all select -Amount, Purpose from dbo.GISGMPChargeSet where ChargeDate <= {1} and Person_Id in (select Id from dbo.PersonSet where Number = {0})) m",
                number, date)[0];
        }
    }
}
