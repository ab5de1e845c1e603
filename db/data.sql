-- Reference rows the program needs: the region, its inspectorates, the inspector the program signs in as
-- (App.config InspectorId = 1) with its rights, and the regional options the code reads.

insert into dbo.RegionSet (Id, Name, Code, KladrCode, IsActive) values
    (1, 'ТАМБОВСКАЯ ОБЛАСТЬ', 68, '6800000000000', true);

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

-- Person register: an inspector of the regional inspectorate (code 0), for whom the register keeps the chosen
-- inspectorate across starts (App.config InspectorId = 2 signs in as him).
insert into dbo.InspectorSet (Id, Inspectorate_Id, InitialsName, Post, IsUserDeleted, IsSA) values
    (2, 1, 'Смирнов С.С.', 'Главный государственный инженер-инспектор', false, false);
insert into dbo.InspectorRightSet (Inspector_Id, Code) values
    (2, 'IN'),
    (2, 'UP'),
    (2, 'DL');

-- Person register: the group tree (Id = PersonGroupType), kinds of activity, identity document types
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

-- Notifications, portal (GEPS) message templates: the notification types and the templates with the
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

-- Import of physical persons from Excel: countries, and Tambov's neighbour regions. The import compares
-- region names in upper case (PersonExcelProvider.cs:348), so these are kept the way its files write them.
insert into dbo.CountrySet (Id, FullName, CountryCode) values
    (1, 'Российская Федерация', 643),
    (2, 'Республика Беларусь', 112),
    (3, 'Республика Казахстан', 398),
    (4, 'Республика Армения', 51),
    (5, 'Республика Узбекистан', 860);

insert into dbo.RegionSet (Id, Name, Code, KladrCode, IsActive) values
    (2, 'ВОРОНЕЖСКАЯ ОБЛАСТЬ', 36, '3600000000000', true),
    (3, 'ЛИПЕЦКАЯ ОБЛАСТЬ', 48, '4800000000000', true),
    (4, 'РЯЗАНСКАЯ ОБЛАСТЬ', 62, '6200000000000', true),
    (5, 'ПЕНЗЕНСКАЯ ОБЛАСТЬ', 58, '5800000000000', true),
    (6, 'САРАТОВСКАЯ ОБЛАСТЬ', 64, '6400000000000', true);

-- SMEV queries: a piece of the KLADR classifier of the region (code 68) for the Rosreestr request dialog:
-- districts, cities, localities, streets and houses (with housings) of Tambov and the Tambov district.
insert into dbo.KladrSet (Code, Name, Abbreviation, PostIndex) values
    ('6801500000000', 'Мичуринский', 'р-н', null),
    ('6802100000000', 'Тамбовский', 'р-н', '392000'),
    ('6800000100000', 'Тамбов', 'г', '392000'),
    ('6800000200000', 'Мичуринск', 'г', '393760'),
    ('6802100100000', 'Новая Ляда', 'рп', '392511'),
    ('6802100000100', 'Покрово-Пригородное', 'с', '392524'),
    ('6802100000200', 'Донское', 'с', '392515'),
    ('68000001000000100', 'Советская', 'ул', '392000'),
    ('68000001000000200', 'Интернациональная', 'ул', '392036'),
    ('68000001000000300', 'Мичуринская', 'ул', '392008'),
    ('68021000001000100', 'Садовая', 'ул', '392524');

insert into dbo.HouseSet (Kladr_Code, HouseNumber, Housing, PostIndex) values
    ('68000001000000100', '1', null, '392000'),
    ('68000001000000100', '3', null, '392000'),
    ('68000001000000100', '3', '1', '392000'),
    ('68000001000000100', '3', '2', '392000'),
    ('68000001000000100', '5', null, '392000'),
    ('68000001000000200', '10', null, '392036'),
    ('68000001000000200', '12', null, '392036'),
    ('68021000001000100', '1', null, '392524'),
    ('68021000001000100', '2', null, '392524');

-- Organisational forms of juridical persons (person card); a person without one is shown as Id 1.
insert into dbo.JuridicalPersonOrganizationTypeSet (Id, Name) values
    (1, 'Общество с ограниченной ответственностью'),
    (2, 'Акционерное общество'),
    (3, 'Публичное акционерное общество'),
    (4, 'Государственное унитарное предприятие'),
    (5, 'Муниципальное унитарное предприятие');

-- Operation types the person's operation journal makes (PlatformOperationTypeConsts and the bare ids the code
-- names), with the group the journal shows.
insert into dbo.OperationTypeSet (Id, Name, ModuleName) values
    (23, 'Выдача акта о запрещении эксплуатации машин и оборудования', 'Выдача документов'),
    (24, 'Выдача учебным учреждениям свидетельств о соответствии требованиям образовательного процесса', 'Выдача документов'),
    (37, 'Выдача предписания', 'Выдача документов'),
    (53, 'Выдача удостоверения внештатного сотрудника', 'Выдача документов'),
    (66, 'Выдача протокола о запрете эксплуатации', 'Выдача документов'),
    (67, 'Выдача ПСМ', 'Выдача документов'),
    (83, 'Выдача СВР', 'Выдача документов'),
    (101, 'Оценка технического состояния и определение остаточного ресурса агрегатируемых поднадзорных машин', 'Оценка технического состояния'),
    (102, 'Оценка технического состояния и определение остаточного ресурса используемых в агропромышленном комплексе машин и оборудования, имеющих рабочий привод', 'Оценка технического состояния'),
    (103, 'Оценка технического состояния и определение остаточного ресурса самоходных с/х машин', 'Оценка технического состояния'),
    (104, 'Оценка технического состояния и определение остаточного ресурса самоходных дорожно-строительных и мелиоративных машин', 'Оценка технического состояния'),
    (105, 'Оценка технического состояния и определение остаточного ресурса тракторов и смонтированного на них оборудования', 'Оценка технического состояния'),
    (106, 'Оценка технического состояния и определение остаточного ресурса прицепов', 'Оценка технического состояния'),
    (107, 'Установление причины выхода из строя машины или оборудования и оформление акта рассмотрения претензии владельца', 'Прочие операции'),
    (108, 'Инструментальная диагностика трактора, самоходной дорожно-строительной и иной машины', 'Инструментальная диагностика'),
    (109, 'Инструментальная диагностика прицепа к самоходной машине', 'Инструментальная диагностика'),
    (110, 'Инструментальная диагностика трактора, самоходной дорожно-строительной и иной машины, изготовленных в порядке индивидуального творчества', 'Инструментальная диагностика'),
    (111, 'Инструментальная диагностика прицепа к самоходной машине, изготовленного в порядке индивидуального творчества', 'Инструментальная диагностика'),
    (112, 'Инструментальная диагностика собранной копии серийно выпускаемых тракторов, самоходных дорожно-строительных и иных машин', 'Инструментальная диагностика'),
    (113, 'Инструментальная диагностика собранной копии серийно выпускаемых прицепов к самоходным машинам', 'Инструментальная диагностика'),
    (114, 'Инструментальная диагностика трактора, самоходной дорожно-строительной и иной машины, отремонтированных с изменением конструкции', 'Инструментальная диагностика'),
    (115, 'Инструментальная диагностика прицепа к самоходной машине, отремонтированного с изменением конструкции', 'Инструментальная диагностика'),
    (116, 'Осмотр категории AI', 'Осмотр'),
    (117, 'Осмотр категории AII', 'Осмотр'),
    (118, 'Осмотр категории AIII', 'Осмотр'),
    (119, 'Осмотр категории AIV', 'Осмотр'),
    (120, 'Осмотр категории B', 'Осмотр'),
    (121, 'Осмотр категории C', 'Осмотр'),
    (122, 'Осмотр категории D', 'Осмотр'),
    (123, 'Осмотр категории E', 'Осмотр'),
    (124, 'Осмотр категории F', 'Осмотр'),
    (125, 'Осмотр прицепа', 'Осмотр'),
    (126, 'Осмотр трактора, самоходной дорожно-строительной и иной машины по графику', 'Осмотр'),
    (127, 'Осмотр трактора, самоходной дорожно-строительной и иной машины вне графика', 'Осмотр'),
    (128, 'Осмотр прицепа, иной прицепной техники к самоходной машине по графику', 'Осмотр'),
    (129, 'Осмотр прицепа, иной прицепной техники к самоходной машине вне графика', 'Осмотр'),
    (130, 'Приём экзамена (комплексный)', 'Экзамены'),
    (131, 'Приём экзамена', 'Экзамены'),
    (132, 'Приём экзамена (самоподготовка)', 'Экзамены'),
    (133, 'Приём теоретического экзамена', 'Экзамены'),
    (134, 'Приём практического экзамена', 'Экзамены'),
    (135, 'Приём экзаменов по безопасной эксплуатации самоходных машин (теория)', 'Экзамены'),
    (136, 'Приём экзаменов по безопасной эксплуатации самоходных машин (теория) (самоподготовка)', 'Экзамены'),
    (137, 'Приём экзаменов по эксплуатации машин и оборудования (теория)', 'Экзамены'),
    (138, 'Приём экзаменов по эксплуатации машин и оборудования (теория) (самоподготовка)', 'Экзамены'),
    (139, 'Приём экзаменов по правилам дорожного движения (теория)', 'Экзамены'),
    (140, 'Приём экзаменов по правилам дорожного движения (теория) (самоподготовка)', 'Экзамены'),
    (141, 'Сбор за оценку: самоходные сельскохозяйственные машины (за л.с. мощности двигателя)', 'Сбор за оценку технического состояния'),
    (142, 'Сбор за оценку: машины и оборудование агропромышленного комплекса с рабочим приводом (за кВт мощности)', 'Сбор за оценку технического состояния'),
    (143, 'Сбор за оценку: самоходные дорожно-строительные и мелиоративные машины (за л.с. мощности двигателя)', 'Сбор за оценку технического состояния'),
    (144, 'Сбор за оценку: тракторы и смонтированное на них оборудование (за л.с. мощности двигателя)', 'Сбор за оценку технического состояния'),
    (145, 'Рассмотрение претензий', 'Прочие операции'),
    (146, 'Участие в комиссиях по рассмотрению претензий', 'Прочие операции'),
    (147, 'Выдача физическому лицу справки, подтверждающей получение удостоверения', 'Выдача документов'),
    (148, 'Выдача справки владельцу машины о совершённых регистрационных действиях', 'Выдача документов'),
    (149, 'Выдача уведомления об отказе в регистрации', 'Выдача документов'),
    (150, 'Выдача справки о совершённых регистрационных действиях в отношении аттракциона', 'Выдача документов'),
    (151, 'Выдача бланка справки-счета предприятию-изготовителю или торгующей организации', 'Выдача бланков'),
    (152, 'Выдача бланка ПСМ предприятию-изготовителю или торгующей организации', 'Выдача бланков'),
    (153, 'Выдача бланка ПСМ ЕАС предприятию-изготовителю или торгующей организации', 'Выдача бланков'),
    (154, 'Выдача бланка "Транзит" предприятию-изготовителю или торгующей организации', 'Выдача бланков');

-- Person register's context actions: the portal (EPGU) services of the region (code 68; one of another
-- region, 77, which the menu does not offer) by ServiceGroupType, and the territory codes (OKTMO) of the inspectorates.
insert into dbo.EPGUServiceTypeSet (Id, ServiceGroup, RegionCode, IsPhysical, IsJuridical, ShortDescription) values
    (1, 1, 68, true, true, 'Регистрация самоходной машины'),
    (2, 1, 68, false, true, 'Регистрация аттракциона'),
    (3, 2, 68, true, true, 'Технический осмотр самоходной машины'),
    (4, 3, 68, true, true, 'Регистрация залога самоходной машины'),
    (5, 4, 68, true, false, 'Выдача удостоверения тракториста-машиниста'),
    (6, 4, 68, true, false, 'Замена удостоверения тракториста-машиниста'),
    (7, 5, 68, true, false, 'Выдача временного удостоверения'),
    (8, 6, 68, true, false, 'Выдача временного разрешения на право управления'),
    (9, 7, 68, false, true, 'Выдача свидетельства образовательной организации'),
    (10, 8, 68, true, true, 'Оценка технического состояния машины'),
    (11, 9, 68, true, true, 'Участие в комиссии по рассмотрению претензий'),
    (12, 10, 68, false, true, 'Выдача бланков паспортов самоходных машин изготовителю'),
    (13, 1, 77, true, true, 'Регистрация самоходной машины (г. Москва)');

insert into dbo.OKATOSet (Id, Code, Name, Inspectorate_Id) values
    (1, '68701000', 'город Тамбов', 2),
    (2, '68710000', 'город Котовск', 2),
    (3, '68640000', 'Тамбовский муниципальный округ', 1),
    (4, '68704000', 'город Мичуринск', 1);

-- Fees of the operation forms: a state duty and a Gostekhnadzor fee per technical test and inspection, a fee
-- per exam, a state duty per engine power unit for the estimation fees, the exam flags' fees (ActionType_Id 1 ПДД,
-- 2 вождение, 3 устройство, 4 безопасность), and the notice of refusal's tax and state duty entered by hand.
insert into dbo.PaidActionTypeSet (Id, Name, ShortName, Price, KBK, OperationType_Id, ActionType_Id, PaymentGroup_Id)
select 1000 + Id, 'Госпошлина: ' || Name, 'Госпошлина', 400, '00010807142011000110', Id, null::bigint, 2
from dbo.OperationTypeSet where Id between 101 and 129 and Id <> 107
union all
select 1100 + Id, 'Сбор Гостехнадзора: ' || Name, 'Сбор ГТН', 300, '83211301990020000130', Id, null::bigint, 3
from dbo.OperationTypeSet where Id between 101 and 129 and Id <> 107
union all
select 1200 + Id, 'Сбор за экзамен: ' || Name, 'Сбор за экзамен', 500, '83211301990020000130', Id, null::bigint, 3
from dbo.OperationTypeSet where Id between 130 and 140
union all
select 1300 + Id, 'Госпошлина за оценку (на 1 кВт): ' || Name, 'Госпошлина за оценку', 150, '00010807142011000110', Id, null::bigint, 2
from dbo.OperationTypeSet where Id between 141 and 144;

insert into dbo.PaidActionTypeSet (Id, Name, ShortName, Price, KBK, OperationType_Id, ActionType_Id, PaymentGroup_Id) values
    (1, 'Сбор за экзамен по ПДД', 'Экзамен ПДД', 500, '83211301990020000130', null, 1, 3),
    (2, 'Сбор за проверку навыков вождения', 'Вождение', 600, '83211301990020000130', null, 2, 3),
    (3, 'Сбор за экзамен по устройству машин', 'Устройство машин', 500, '83211301990020000130', null, 3, 3),
    (4, 'Сбор за экзамен по безопасности эксплуатации', 'Безопасность', 500, '83211301990020000130', null, 4, 3),
    (901, 'Налог (уведомление об отказе)', 'Налог', 0, '18210604011021000110', null, null, 2),
    (902, 'Госпошлина (уведомление об отказе)', 'Госпошлина', 0, '00010807142011000110', null, null, 2);

-- USMT exchange: checkups done in other regions (I01) with their incoming messages, for a try.
insert into dbo.USMTCheckupOperationCarSet (Id, Inspectorate_Id, CreatedOn, Note, VIN, EngineNumber, CertificateSeries, CertificateNumber,
    InspectionDate, IsPassedTechnicalInspection, InspectionCertificateSeries, InspectionCertificateNumber, InspectionAgency,
    InspectionRegionCode, InspectionActNumber, HasOperation) values
    (1, 2, now() - interval '2 days', null, 'ЗВ-1001', 'Д-245', 'ВЕ', '100001', now() - interval '3 days', true, 'ТО', '5001',
     'Гостехнадзор Липецкой области', '48', 'А-17', false),
    (2, 2, now() - interval '1 day', 'Найдено более одной машины', 'ЗВ-1002', 'Д-260', 'ВЕ', '100002', now() - interval '2 days', true,
     'ТО', '5002', 'Гостехнадзор Воронежской области', '36', 'А-18', true);
insert into dbo.USMTInformationMessageSet (MessageId, MessageType, ObjectType, USMTObject_Id, CreatedOn, Text, ResultXml) values
    ('00000000-0000-0000-0000-000000000101', 'I01', 8, null, now() - interval '2 days', 'Техосмотр ЗВ-1001 в Липецкой области',
     '<Response><ObjectId>1</ObjectId><ResponseText>Техосмотр ЗВ-1001 в Липецкой области</ResponseText></Response>'),
    ('00000000-0000-0000-0000-000000000102', 'I01', 8, null, now() - interval '1 day', 'Техосмотр ЗВ-1002 в Воронежской области',
     '<Response><ObjectId>2</ObjectId><ResponseText>Техосмотр ЗВ-1002 в Воронежской области</ResponseText></Response>');
-- Certificates issued in other regions (I03) with their incoming message.
insert into dbo.USMTCommonCertificateOperationSet (Id, CreatedOn, LastName, FirstName, MiddleName, Birthday, DocumentType, DocumentSeries,
    DocumentNumber, CertificateSeries, CertificateNumber, CertificateDate, CertificateValidity, CertificateAgency, CertificateRegionName,
    CertificateRegionCode, IsCategoryB, IsCategoryC) values
    (1, now() - interval '1 day', 'Трактористов', 'Иван', 'Петрович', '1980-05-01', 'Паспорт гражданина РФ', '6801', '123456',
     'СА', '654321', now() - interval '5 days', now() + interval '10 years', 'Гостехнадзор Рязанской области', 'Рязанская область',
     '62', true, true);
insert into dbo.USMTInformationMessageSet (MessageId, MessageType, ObjectType, USMTObject_Id, CreatedOn, Text, ResultXml) values
    ('00000000-0000-0000-0000-000000000301', 'I03', 10, null, now() - interval '1 day', 'Удостоверение СА 654321 выдано в Рязанской области',
     '<Response><ObjectId>1</ObjectId><ResponseText>Удостоверение СА 654321 выдано в Рязанской области</ResponseText></Response>');

-- SMEV service check: addresses of the agencies' SMEV services (SMEVAgent.GetGisGmpInfo); the SMEV service
-- stand-in (stubs/SmevService) answers their ?wsdl while it runs.
insert into dbo.RegionOptionSet (Id, ValueData) values
    (69, 'http://127.0.0.1:8791/mvd'),
    (70, 'http://127.0.0.1:8792/fns'),
    (71, 'http://127.0.0.1:8793/rosobrnadzor'),
    (72, 'http://127.0.0.1:8794/rosaccreditation');

-- USMT unavailable documents and written-off or stolen special documents, for a try.
insert into dbo.USMTUnavailableDocumentsSet (Id, Inspectorate_Id, Inspector_Id, CreateDate, DocumentType, DocumentSeries, DocumentNumber,
    DocumentDate, Reason, ClaimComment, Status, ResultText) values
    (914001, 2, 1, now() - interval '3 days', 'Свидетельство о регистрации', 'ВЕ', '914001', now() - interval '2 years',
     'Арест машины', null, 2, 'Принято УСМТ'),
    (914002, 2, 1, now() - interval '1 day', 'Паспорт самоходной машины', 'ТС', '914002', now() - interval '1 year',
     'Запрет регистрационных действий', 'По решению суда', 0, null),
    (914003, 1, 2, now() - interval '2 days', 'Удостоверение тракториста-машиниста', 'СВ', '914003', now() - interval '3 years',
     'Лишение права управления', null, 3, 'Документ не найден в реестре');
insert into dbo.USMTWrittenOrStealingSpecialDocumentSet (Id, Inspectorate_Id, Inspector_Id, CreateDate, DocumentType, DocumentSeries,
    DocumentNumber, IsStealing, EventDate, ClaimComment, Status, ResultText) values
    (914001, 2, 1, now() - interval '4 days', 'Бланк свидетельства о регистрации', 'ВЕ', '914101', true, now() - interval '5 days',
     'Хищение из сейфа инспекции', 1, null),
    (914002, 2, 1, now() - interval '1 day', 'Бланк паспорта самоходной машины', 'ТС', '914102', false, now() - interval '1 day',
     'Испорчен при заполнении', null, null),
    (914003, 1, 2, now() - interval '2 days', 'Бланк удостоверения тракториста-машиниста', 'СВ', '914103', false,
     now() - interval '2 days', null, 2, 'Принято УСМТ');
insert into dbo.USMTExcludeDateFromTheRegistrySet (Id, Inspectorate_Id, Inspector_Id, CreateDate, RegistryType, ClaimNumber, ClaimFoundDate,
    ClaimFoundWhom, ClaimStatus, ClaimComment, Status, ResultText) values
    (914001, 2, 1, now() - interval '1 day', 3, '914-3-1', null, null, 'Арест снят', 'Свидетельство ВЕ 914001', 0, null),
    (914002, 2, 1, now() - interval '2 days', 2, '914-2-1', now() - interval '3 days', 'ОМВД по г. Тамбову', 'Бланк найден',
     'Свидетельство ВЕ 914101', 2, 'Принято УСМТ'),
    (914003, 1, 2, now() - interval '1 day', 3, '914-3-2', null, null, 'Ограничение отменено', 'Удостоверение СВ 914003', null, null);
-- USMT deregistration: the deregistration operation type, the mark groups the engine power check
-- spares (3, 4, 10 and their subgroups), and for a try an owner with machines and notices (I02) with their incoming
-- messages: a machine free to deregister, one in leasing (refused), one listed as stolen (stopped by the stolen-list
-- check), and a notice whose machine was found twice.
insert into dbo.OperationTypeSet (Id, Name, ModuleName) values
    (14, 'Снятие с учёта', 'Регистрация');
insert into dbo.MarkGroupSet (Id, Name, ParentMarkGroup_Id) values
    (3, 'Тракторы', null),
    (4, 'Самоходные машины и прицепы к ним', null),
    (10, 'Буксируемые устройства (прицепы)', null),
    (912001, 'Тракторы колёсные', 3),
    (912002, 'Снегоболотоходы', null);
insert into dbo.PersonSet (Id, Number, Version, IsActive, PersonGroup_Id, Inspectorate_Id, CreatedInspectorate_Id, Surname, Firstname, Middlename) values
    (912001, 912001, 1, true, 1, 2, 2, 'СНЯТОВ', 'ИВАН', 'ПЕТРОВИЧ');
insert into dbo.CarSet (Id, Person_Id, Mark, FactoryNumber, RegistrationNumber, RegistrationDate, IsActive, IsStolen, IsInLeasing, MarkGroup_Id,
    EnginePowerKW, EnginePowerLS) values
    (912001, 912001, 'МТЗ-82', 'СН-2001', '68 ТА 2001', now() - interval '3 years', true, false, false, 912001, 59, 80),
    (912002, 912001, 'ДТ-75', 'СН-2002', '68 ТА 2002', now() - interval '3 years', true, false, true, 3, 66, 90),
    (912003, 912001, 'Т-150К', 'СН-2003', '68 ТА 2003', now() - interval '2 years', true, true, false, 3, 121, 165),
    (912004, 912001, 'ЮМЗ-6', 'СН-2004', '68 ТА 2004', now() - interval '2 years', true, false, false, 3, 45, 60),
    (912005, 912001, 'ЮМЗ-6', 'СН-2004', '68 ТА 2005', now() - interval '1 year', true, false, false, 3, 45, 60);
insert into dbo.USMTCarDeregistrationOperationSet (Id, CreatedOn, Note, VIN, CertificateSeries, CertificateNumber, RegistrationDate,
    RegistrationAgency, RegistrationRegionCode, Car_Id, HasOperation) values
    (912001, now() - interval '3 days', null, 'СН-2001', 'ВЕ', '200001', now() - interval '4 days', 'Гостехнадзор Липецкой области', '48', 912001, null),
    (912002, now() - interval '2 days', null, 'СН-2002', 'ВЕ', '200002', now() - interval '3 days', 'Гостехнадзор Воронежской области', '36', 912002, null),
    (912003, now() - interval '2 days', null, 'СН-2003', 'ВЕ', '200003', now() - interval '3 days', 'Гостехнадзор Пензенской области', '58', 912003, null),
    (912004, now() - interval '1 day', 'Найдено более одной машины', 'СН-2004', 'ВЕ', '200004', now() - interval '2 days',
     'Гостехнадзор Саратовской области', '64', null, null);
insert into dbo.USMTInformationMessageSet (MessageId, MessageType, ObjectType, USMTObject_Id, CreatedOn, Text, ResultXml) values
    ('00000000-0000-0000-0000-000000912001', 'I02', 9, null, now() - interval '3 days', 'СН-2001 зарегистрирована в Липецкой области',
     '<Response><ObjectId>912001</ObjectId><ResponseText>СН-2001 зарегистрирована в Липецкой области</ResponseText></Response>'),
    ('00000000-0000-0000-0000-000000912001', 'I02', 9, null, now() - interval '3 days', 'СН-2001: повтор сообщения', '<Response/>'),
    ('00000000-0000-0000-0000-000000912002', 'I02', 9, null, now() - interval '2 days', 'СН-2002 зарегистрирована в Воронежской области',
     '<Response><ObjectId>912002</ObjectId><ResponseText>СН-2002 зарегистрирована в Воронежской области</ResponseText></Response>'),
    ('00000000-0000-0000-0000-000000912003', 'I02', 9, null, now() - interval '2 days', 'СН-2003 зарегистрирована в Пензенской области',
     '<Response><ObjectId>912003</ObjectId><ResponseText>СН-2003 зарегистрирована в Пензенской области</ResponseText></Response>'),
    ('00000000-0000-0000-0000-000000912004', 'I02', 9, null, now() - interval '1 day', 'СН-2004 зарегистрирована в Саратовской области',
     '<Response><ObjectId>912004</ObjectId><ResponseText>СН-2004 зарегистрирована в Саратовской области</ResponseText></Response>');
-- USMT register of information messages: two requests of the Tambov inspectorate, one answered, for a try.
insert into dbo.USMTInformationMessageSet (Id, MessageId, MessageType, QueryType, Inspectorate_Id, CreatedOn, Text, RequestXml, ResultXml) values
    (915001, '00000000-0000-0000-0000-000000915001', 'Запрос', 1, 2, now() - interval '3 days',
     'Запрос сведений о самоходной технике и прицепах по ПСМ' || chr(10) || 'Серия ПСМ: ВЕ' || chr(10) || 'Номер ПСМ: 123456',
     '<Request Type="Psm"><Series>ВЕ</Series><Number>123456</Number></Request>',
     '<Response><ResponseText>ПСМ ВЕ 123456: МТЗ-82, зарегистрирован в Липецкой области</ResponseText></Response>'),
    (915002, '00000000-0000-0000-0000-000000915002', 'Запрос', 2, 2, now() - interval '1 day',
     'Запрос сведений о самоходной технике и прицепах по ГРЗ' || chr(10) || 'Гос. рег. знак: 1234 АВ 68',
     '<Request Type="ByGRZ"><RegistrationNumber>1234 АВ 68</RegistrationNumber></Request>', null);
-- Certificate of registration actions on an attraction: its fees (ActionType_Id 5), the attraction
-- operation types, and for a try one attraction (factory number КР-2015-07) of an owner, registered with its plate
-- and registration certificate, then moved to another place.
insert into dbo.OperationTypeSet (Id, Name, ModuleName) values
    (160, 'Снятие с учёта аттракциона', 'Аттракционы'),
    (911001, 'Регистрация аттракциона', 'Аттракционы'),
    (911002, 'Изменение места установки аттракциона', 'Аттракционы');
insert into dbo.PaidActionTypeSet (Id, Name, ShortName, Price, KBK, OperationType_Id, ActionType_Id, PaymentGroup_Id) values
    (911001, 'Госпошлина за выдачу справки о регистрационных действиях с аттракционом', 'Госпошлина', 200, '00010807142011000110', null, 5, 2),
    (911002, 'Сбор Гостехнадзора за выдачу справки по аттракциону', 'Сбор ГТН', 150, '83211301990020000130', null, 5, 3);
insert into dbo.AttractionMarkGroupSet (Id, Name, ParentAttractionMarkGroup_Id) values
    (911001, 'Механизированные аттракционы', null),
    (911002, 'Карусели', 911001);
insert into dbo.AttractionMarkSet (Id, Name, AttractionMarkGroup_Id) values (911001, 'Карусель цепочная КЦ-24', 911002);
insert into dbo.AttractionSet (Id, AttractionMark_Id) values (911001, 911001);
insert into dbo.AttractionInstallationPositionSet (Id, Address) values
    (911001, 'г. Тамбов, Комсомольская пл., парк культуры'),
    (911002, 'г. Мичуринск, ул. Советская, 300, городской парк');
insert into dbo.PersonSet (Id, Number, Version, IsActive, PersonGroup_Id, Inspectorate_Id, CreatedInspectorate_Id, Fullname, Inn, Ogrn, Kpp) values
    (911001, 911001, 1, true, 2, 2, 2, 'ООО «ПАРК АТТРАКЦИОНОВ»', '6829000003', '1026800000017', '682901001');
insert into dbo.OperationSet (Id, OperationType_Id, Person_Id, Inspector_Id, Inspectorate_Id, OperationDate, Note, Attraction_Id, WorkNumber,
    AttractionInstallationPosition_Id) values
    (911001, 911001, 911001, 1, 2, '2024-04-10 10:00', null, 911001, 'КР-2015-07', 911001),
    (911002, 911002, 911001, 1, 2, '2025-05-20 11:30', null, 911001, 'КР-2015-07', 911002);
insert into dbo.SubtypeSet (Id, Name, SpecialDocumentType_Id) values (911001, 'ГРЗ аттракциона', 911001), (911002, 'Свидетельство о регистрации аттракциона', 911002);
insert into dbo.SpecialDocumentBlockSet (Id, Subtype_Id, Inspectorate_Id, Serie, StartNumber, EndNumber) values
    (911001, 911001, 2, 'АТ', 6801, 6801), (911002, 911002, 2, 'ТА', 123456, 123456);
insert into dbo.SpecialDocumentSet (Id, SpecialDocumentBlock_Id, Number) values (911001, 911001, 6801), (911002, 911002, 123456);
insert into dbo.OperationSpecialDocumentSet (Id, Operation_Id, SpecialDocumentType_Id, SpecialDocument_Id) values
    (911001, 911001, 911001, 911001),
    (911002, 911001, 911002, 911002),
    (911003, 911002, 911001, 911001),
    (911004, 911002, 911002, 911002);
-- Blank issue to a manufacturer or trading organisation: the blank state types (1 and 2 are the code's
-- "received by the region" / "received by an inspectorate", 916001 "issued" is written by the waybill's save), the forms
-- of blanks (59 is the PSM EAS form the code names; it is not the PSM form offered first, so not IsAllowIssue), the
-- blocks in stock of the Tambov inspectorate (Id 2) with their blanks received by its inspector, and a fee a blank.
insert into dbo.SpecialDocumentStateTypeSet (Id, Name, Level) values
    (1, 'Поступил в управление', 1),
    (2, 'Поступил в инспекцию', 2),
    (916001, 'Выдан', 3);

insert into dbo.SubtypeSet (Id, Name, SpecialDocumentType_Id, IsAllowIssue) values
    (59, 'Бланк ПСМ ЕАС', 6, false),
    (916010, 'Бланк ПСМ', 6, true),
    (916011, 'Бланк справки-счета', 8, true),
    (916012, 'Бланк "Транзит"', 9, true);

insert into dbo.SpecialDocumentBlockSet (Id, Subtype_Id, Inspectorate_Id, Serie, StartNumber, EndNumber, Price) values
    (916100, 916010, 2, 'ТА', 1, 50, 100),
    (916101, 916010, 2, 'ТВ', 1, 20, 100),
    (916102, 59, 2, 'ЕА', 1, 20, 100),
    (916103, 916011, 2, 'СС', 1, 30, 50),
    (916104, 916012, 2, 'ТР', 1, 30, 50);

insert into dbo.SpecialDocumentSet (SpecialDocumentBlock_Id, Number)
select b.Id, n from dbo.SpecialDocumentBlockSet b, generate_series(b.StartNumber, b.EndNumber) n where b.Id between 916100 and 916104;

insert into dbo.SpecialDocumentStateSet (SpecialDocument_Id, SpecialDocumentStateType_Id, Inspector_Id, ChangeDate)
select d.Id, 2, 1, timestamp '2026-01-12 10:00' from dbo.SpecialDocumentSet d where d.SpecialDocumentBlock_Id between 916100 and 916104;

insert into dbo.PaidActionTypeSet (Id, Name, ShortName, Price, KBK, OperationType_Id, ActionType_Id, PaymentGroup_Id) values
    (916201, 'Плата за бланк справки-счета', 'Бланк справки-счета', 50, '83211301990020000130', 151, null, 3),
    (916202, 'Плата за бланк ПСМ', 'Бланк ПСМ', 100, '83211301990020000130', 152, null, 3),
    (916203, 'Плата за бланк ПСМ ЕАС', 'Бланк ПСМ ЕАС', 100, '83211301990020000130', 153, null, 3),
    (916204, 'Плата за бланк "Транзит"', 'Бланк "Транзит"', 50, '83211301990020000130', 154, null, 3);
-- USMT registration restrictions: requests as the exchange left them (processed, with errors, in
-- processing) and one exclusion request, for a try of the list and its colours.
insert into dbo.USMTCarRestrictionAboutRegistrationSet (Id, Inspectorate_Id, Inspector_Id, CreateDate, ClaimLossDate, VehicleType,
    VehicleModel, WorkNumber, VehicleVin, PassportSeries, PassportNumber, Status, ResultText) values
    (913001, 2, 1, now() - interval '3 day', now() - interval '5 day', 'Трактор', 'МТЗ-82', '913001', null, 'ВЕ', '913001', 2, 'Принято'),
    (913002, 2, 1, now() - interval '2 day', now() - interval '4 day', 'Трактор', 'Т-150К', '913002', null, 'ВЕ', '913002', 3, 'Машина не найдена'),
    (913003, 2, 1, now() - interval '1 day', now() - interval '2 day', 'Экскаватор', 'ЭО-2621', null, 'X9Z913003', null, null, 1, null);
insert into dbo.USMTExcludeDateFromTheRegistrySet (Id, Inspectorate_Id, Inspector_Id, CreateDate, RegistryType, ClaimNumber, ClaimFoundDate,
    ClaimFoundWhom, ClaimStatus, Status, ResultText) values
    (913001, 2, 1, now() - interval '1 day', 1, '913001', now() - interval '1 day', 'ОМВД по г. Тамбову', 'Машина найдена', 2, 'Принято');

-- Registers of operations: the registration operations the registers' Delete routes by type (the code names
-- 5, 14, 25, 33, 34 by number and the rest by PlatformOperationTypeConsts); another branch may bring some of them too.
insert into dbo.OperationTypeSet (Id, Name, ModuleName) values
    (5, 'Регистрация залога (темпоральный)', 'Регистрация'),
    (14, 'Снятие машины с учёта', 'Регистрация'),
    (25, 'Регистрационные действия с машиной', 'Регистрация'),
    (33, 'Регистрация временного залога', 'Регистрация'),
    (34, 'Регистрация временного залога (2018)', 'Регистрация'),
    (155, 'Технический осмотр', 'Технический осмотр'),
    (156, 'Выдача дубликата свидетельства о прохождении технического осмотра', 'Технический осмотр'),
    (157, 'Выдача дубликата свидетельства о регистрации', 'Регистрация'),
    (158, 'Регистрация агрегата без ПСМ', 'Регистрация'),
    (159, 'Регистрация залога', 'Регистрация')
on conflict (Id) do nothing;

-- Machines the USMT checkup notices of the try name (ЗВ-1001 one machine, ЗВ-1002 two), so "Операции лица" finds the owner.
insert into dbo.CarSet (Id, Person_Id, Mark, FactoryNumber, RegistrationNumber, RegistrationDate, IsActive) values
    (920001, 912001, 'ЮМЗ-6', 'ЗВ-1001', '68 ТА 3001', now() - interval '2 years', true),
    (920002, 912001, 'Т-40', 'ЗВ-1002', '68 ТА 3002', now() - interval '2 years', true),
    (920003, 911001, 'Т-40', 'ЗВ-1002', '68 ТА 3003', now() - interval '1 year', true);

-- The try machines' VIN, engine number and year of issue, which tell apart the machines a USMT notice finds.
update dbo.CarSet c set VINText = v.VIN, EngineNumberText = v.EngineNumber, IssueYear = v.IssueYear
from (values (912001, 'Y4R820000Z0912001', 'Д-243 912001', 2012),
             (912002, 'X9D075000Z0912002', 'А-41 912002', 2010),
             (912003, 'X9T150000Z0912003', 'ЯМЗ-236 912003', 2014),
             (912004, 'Y6U006000Z0912004', 'Д-65 912004', 2008),
             (912005, 'Y6U006000Z0912005', 'Д-65 912005', 2016),
             (920001, 'Y6U006000Z0920001', 'Д-65 920001', 2011),
             (920002, 'X9V040000Z0920002', 'Д-144 920002', 2009),
             (920003, 'X9V040000Z0920003', 'Д-144 920003', 2018)) v (Id, VIN, EngineNumber, IssueYear)
where c.Id = v.Id;

-- The driver's licence of СНЯТОВ, so "Печать" of the declaration on his theory exam with a medical
-- certificate finds his active certificate.
insert into dbo.CommonCertificateOperationSet (Id, Person_Id, Serie, Number, Categories, IssueDate, ValidDate, Inspectorate_Id) values
    (928001, 912001, 'СВ', '680001', 'B, C, D', now() - interval '4 years', now() + interval '6 years', 2);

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
