-- Reference rows the program needs: the region, its inspectorates, the inspector the program signs in as
-- (App.config InspectorId = 1) with its rights, and the regional options the code reads.

insert into dbo.RegionSet (Id, Name, Code, KladrCode, IsActive) values
    (1, 'Тамбовская область', 68, '6800000000000', true);

insert into dbo.InspectorateSet (Id, Code, Name, NameGenitive, ShortPrintName, LongPrintName, INN, KPP, Region_Id, IsUniversal, IsOnlineClient) values
    (1, 0, 'Управление гостехнадзора', 'Тамбовской области', 'Управление гостехнадзора',
     'Управление государственного технического надзора Тамбовской области', '6829000001', '682901001', 1, false, true),
    (2, 1, 'Инспекция гостехнадзора г. Тамбова', 'г. Тамбова', 'Инспекция г. Тамбова',
     'Инспекция государственного технического надзора г. Тамбова', '6829000002', '682901001', 1, false, true);

insert into dbo.InspectorSet (Id, Inspectorate_Id, InitialsName, Post, IsUserDeleted, IsSA) values
    (1, 2, 'Иванов И.И.', 'Главный государственный инженер-инспектор', false, false);

insert into dbo.InspectorRightSet (Inspector_Id, Code) values
    (1, 'IN'),
    (1, 'UP'),
    (1, 'DL');

-- "1" switches an option on, "0" off.
insert into dbo.RegionOptionSet (Id, ValueData) values
    (33, '1'),                              -- attractions are registered (attraction columns and pages shown)
    (68, 'http://127.0.0.1:8733/smev'),     -- address of the SMEV service
    (92, '0'),                              -- new versions of other inspectorates' persons allowed
    (93, '0'),                              -- warn when the person's identity document is not filled in
    (132, '0'),                             -- guard control forbids operations other than violations and constraints
    (147, '0'),                             -- the person register shows other inspectorates' trading organisations at start
    (173, '1'), (174, '1'), (175, '1'), (176, '1'), (177, '1'), (178, '1'),
    (179, '1'), (180, '1'), (181, '1'), (182, '1'), (183, '1'),  -- exam operations offered
    (189, '0'),                             -- engine power checked on deregistration
    (200, '1'),                             -- RegionOption.IsEpgu: portal statements are made from the person register
    (313, '0');                             -- warn when the person has no INN

-- Person register (issue 8): an inspector of the regional inspectorate (code 0), for whom the register keeps the chosen
-- inspectorate across starts (App.config InspectorId = 2 signs in as him).
insert into dbo.InspectorSet (Id, Inspectorate_Id, InitialsName, Post, IsUserDeleted, IsSA) values
    (2, 1, 'Смирнов С.С.', 'Главный государственный инженер-инспектор', false, false);
insert into dbo.InspectorRightSet (Inspector_Id, Code) values
    (2, 'IN'),
    (2, 'UP'),
    (2, 'DL');

-- Person register (issue 8): the group tree (Id = PersonGroupType), kinds of activity, identity document types
-- (1 is IdentityDocumentTypeConsts.PassportRF).
insert into dbo.PersonGroupSet (Id, Name, PersonGroupType, ParentPersonGroupType) values
    (0, 'Все лица', 0, null),
    (1, 'Физические лица', 1, 0),
    (2, 'Юридические лица', 2, 0);

insert into dbo.ActivityTypeSet (Id, Name) values
    (1, 'Сельское хозяйство'),
    (2, 'Строительство'),
    (3, 'Дорожное хозяйство'),
    (4, 'Лесное хозяйство'),
    (5, 'Торговая организация'),
    (6, 'Прочее');

insert into dbo.IdentityDocumentTypeSet (Id, Name) values
    (1, 'Паспорт гражданина Российской Федерации'),
    (2, 'Временное удостоверение личности гражданина РФ'),
    (3, 'Паспорт иностранного гражданина'),
    (4, 'Вид на жительство');

-- Notifications, portal (GEPS) message templates (issue 18): the notification types and the templates with the
-- parameters each may use.
insert into dbo.NotificationTypeSet (Id, Name) values
    (1, 'Информационное'),
    (2, 'Важное'),
    (3, 'Срочное');
select setval('dbo.notificationtypeset_id_seq', 3);

insert into dbo.GEPSTemplateSet (Id, Name, TemplateText) values
    (1, 'Напоминание о техническом осмотре',
     'Уважаемый(ая) [ФИО]! Срок технического осмотра машины [Машина] истекает [Дата]. Просим представить машину на осмотр.'),
    (2, 'Регистрация машины',
     'Уважаемый(ая) [ФИО]! Машина [Машина] зарегистрирована [Дата], государственный регистрационный знак [Номер].'),
    (3, 'Отказ в предоставлении услуги',
     'Уважаемый(ая) [ФИО]! По заявлению от [Дата] отказано в предоставлении услуги. Причина: [Причина].');
select setval('dbo.gepstemplateset_id_seq', 3);

insert into dbo.GEPSTemplateParamSet (GEPSTemplate_Id, ParamName) values
    (1, 'ФИО'), (1, 'Машина'), (1, 'Дата'),
    (2, 'ФИО'), (2, 'Машина'), (2, 'Дата'), (2, 'Номер'),
    (3, 'ФИО'), (3, 'Дата'), (3, 'Причина');

-- Keep this block last: the rows above take fixed Ids, so each table's Id counter is moved past them.
do $$
declare t record;
begin
    for t in select table_name from information_schema.columns
             where table_schema = 'dbo' and column_name = 'id' and column_default like 'nextval%'
    loop
        execute format('select setval(pg_get_serial_sequence(%L, ''id''), coalesce((select max(Id) from dbo.%I), 0) + 1, false)',
                       'dbo.' || t.table_name, t.table_name);
    end loop;
end $$;
