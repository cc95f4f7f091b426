/*
 * Fills a newly created database with its starting data through Entity Framework's Seed hook. It
 * first adds single-row counters for six record kinds, each set to 1. It then builds the dental
 * procedure catalogue from strings of the form code, space, description: each string is split at
 * its first space, gets a sequential number in list order, and a counter row is stored holding one
 * past the last number used. Appointment purposes follow the same pattern with three plain labels
 * and a counter that ends at 4. Every object is only added to the context, which Entity Framework
 * saves after Seed returns, and because numbers come from list order, the order of the entries is
 * part of the seeded data.
 */
using DentistAppointment.Model;
using System;
using System.Collections.Generic;
using System.Data.Entity;

namespace DentistAppointment.Concrete
{
    /// <summary>
    /// Derives from Entity Framework's DropCreateDatabaseIfModelChanges, so when it is the
    /// context's initializer the database is created if missing, and dropped and rebuilt when the
    /// entity model no longer matches the one it was built from. Seed then runs on the new, empty
    /// schema. A rebuild discards every row entered through the application, so what Seed adds is
    /// the whole content of a rebuilt database. When the model still matches, the database is left
    /// alone and none of this code runs.
    /// </summary>
    public class DentistAppointmentDataContextInitializer : DropCreateDatabaseIfModelChanges<EFDentistAppointmentContext>
    {
        /// <summary>
        /// Entity Framework calls this right after it creates the schema, and calls SaveChanges on
        /// the same context once it returns. That is why every object below is only added to a
        /// DbSet and nothing is saved here. If any statement throws, for example a Substring call
        /// on an entry without a space, control never returns to that save, and none of the rows
        /// queued so far are written.
        /// </summary>
        protected override void Seed(EFDentistAppointmentContext context)
        {
            // Each of the six blocks that start here adds one row to its own counter table with
            // the value 1. The manipulation and purpose counters further down are set to one past
            // the last number they assign. By that same pattern, 1 fits these six kinds because
            // this seed adds no rows of them.
            NomenklaturaPatientUniqueNumber npun1 = new NomenklaturaPatientUniqueNumber();
            npun1.PatientUniqueNumber = 1;
            // Queued only, like every Add in this method. The row is inserted by the save that
            // follows Seed, together with everything else.
            context.NomenklaturaPatientUniqueNumbers.Add(npun1);

            NomenklaturaTicketUniqueNumber ntun1 = new NomenklaturaTicketUniqueNumber();
            ntun1.TicketUniqueNumber = 1;
            // Same single-row pattern as the patient counter. Each counter has its own table and
            // its own entity type, so no counter's value depends on another's.
            context.NomenklaturaTicketUniqueNumbers.Add(ntun1);

            NomenklaturaToothTreatmentPlanUniqueNumber nttpun1 = new NomenklaturaToothTreatmentPlanUniqueNumber();
            nttpun1.ToothTreatmentPlanUniqueNumber = 1;
            // The tooth treatment plan counter also starts at 1. This seed creates no plan rows
            // that it would have to count past.
            context.NomenklaturaToothTreatmentPlanUniqueNumbers.Add(nttpun1);

            NomenklaturaTefterPoseshtenieUniqueNumber ntpun1 = new NomenklaturaTefterPoseshtenieUniqueNumber();
            ntpun1.TefterPoseshtenieUniqueNumber = 1;
            // Kept under its own name and table like the others, and started at 1.
            context.NomenklaturaTefterPoseshtenieUniqueNumbers.Add(ntpun1);

            // Separate from the appointment-purpose counter near the end of the method. That one
            // ends at 4 because three purposes are seeded, while this one stays at 1 because no
            // appointments are seeded.
            NomenklaturaAppointmentUniqueNumber naun1 = new NomenklaturaAppointmentUniqueNumber();
            naun1.AppointmentUniqueNumber = 1;
            // Queued for the same save as the other counters. Order of insertion among these six
            // rows carries no meaning in this code.
            context.NomenklaturaAppointmentUniqueNumbers.Add(naun1);

            NomenklaturaIntraOralPictureUniqueNumber niopun1 = new NomenklaturaIntraOralPictureUniqueNumber();
            niopun1.IntraOralPictureUniqueNumber = 1;
            // Last of the six fixed counters. From here on, the counter values come from the loops
            // that number the rows.
            context.NomenklaturaIntraOralPictureUniqueNumbers.Add(niopun1);

            // Holds the procedure catalogue as raw strings. Each string is a code, then one space,
            // then the description, and the loop after the list splits them apart. Keeping code
            // and text in a single string means the first-space rule in that loop is the only
            // thing that separates them.
            List<string> dentalManipulationsList = new List<string>();
            // Running number for the catalogue rows, starting at 1 and advanced once per entry in
            // list order. After the loop it holds one past the last number used, and that value is
            // stored as the catalogue's counter.
            int nomenklaturaDentalManipulationUniqueNumber = 1;
            // Position of the first space in the current entry. It is declared outside the loop
            // and overwritten on every pass, like the two strings below it.
            int intRight = 0;
            // Both strings are replaced on each pass before they are read, so their starting value
            // is never stored in any row.
            string resultCode = string.Empty;
            string resultKind = string.Empty;

            // List order fixes each row's number: this first entry becomes number 1 and the next
            // becomes 2. Inserting, removing or reordering an entry shifts the number of every
            // entry after it. An entry whose existing numbers must stay the same can only be
            // appended at the end of the list.
            dentalManipulationsList.Add("101 Обстоен преглед за установяване на орален статус.");
            dentalManipulationsList.Add("102 Консултация. Стоматологичен съвет. Документ.");
            dentalManipulationsList.Add("103 План и стойност на стоматологичното лечение (по желание на пациента).");
            dentalManipulationsList.Add("104 План и стойност на ортопедичното лечение.");
            dentalManipulationsList.Add("105 План и стойност на ортодонтско лечение.");
            dentalManipulationsList.Add("106 Снемане на отпечатък от челюст или част от нея за ситуационен модел, включително използуването му за диагностика и планиране.");
            dentalManipulationsList.Add("107 Снемане на отпечатък от двете челюсти със захапка с цел диагностика и планиране.");
            dentalManipulationsList.Add("108 Интраорална контактна анестезия за всеки фронтален и страничен квадрант.");
            dentalManipulationsList.Add("109 Интраорална терминална инфилтрационна анестезия.");
            dentalManipulationsList.Add("110 Интраорална проводна анестезия.");
            dentalManipulationsList.Add("111 Екстраорална проводна анестезия.");
            dentalManipulationsList.Add("112 Интралигаментарна анестезия.");
            // The codes jump from the 1xx block to 201 here, but the numbering below does not
            // follow the codes and keeps counting by one. Codes 101 to 112 are twelve entries
            // numbered 1 to 12, so this entry with code 201 gets number 13.
            dentalManipulationsList.Add("201 Установяване на оралнохигиенен статус и мотивация на пациентите за стоматологична профилактика (най-малко 25 минути).");
            dentalManipulationsList.Add("202 Инструктаж и демонстрация на правилно провеждане на оралнохигиенни мероприятия.");
            dentalManipulationsList.Add("203 Ремотивация и контрол на оралнохигиенните навици.");
            dentalManipulationsList.Add("204 Локална флуоризация с лакове, гелове и други средства (за всеки зъб).");
            dentalManipulationsList.Add("205 Запълване на дълбоки фисури (за всеки зъб).");
            dentalManipulationsList.Add("206 Обработка на свръхчуствителна зъбна повърхност.");
            dentalManipulationsList.Add("207 Импрегнация на зъб с или без изпиляване (на един сеанс).");
            // Some codes carry a letter after the digits, so Code is text and not a number. The
            // split still works because the space comes straight after the letter, which gives
            // "301А" as this entry's code.
            dentalManipulationsList.Add("301А Препариране на кавитет. Подложка и обтурация с амалгама и със засягане на една повърхност.");
            dentalManipulationsList.Add("301Б Препариране на кавитет. Подложка и обтурация с химически полимеризиращ композит и със засягане на една повърхност.");
            dentalManipulationsList.Add("301В Препариране на кавитет. Подложка и обтурация с фотополимеризиращ композит и със засягане на една повърхност.");
            dentalManipulationsList.Add("302А Препариране на кавитет. Подложка и обтурация с амалгама и със засягане на две повърхности.");
            dentalManipulationsList.Add("302Б Препариране на кавитет. Подложка и обтурация с химически полимеризиращ композит и със засягане на две повърхности.");
            dentalManipulationsList.Add("302В Препариране на кавитет. Подложка и обтурация с фотополимеризиращ композит и със засягане на две повърхности.");
            dentalManipulationsList.Add("303А Препариране на кавитет. Подложка и обтурация с амалгама и със засягане на три повърхности.");
            dentalManipulationsList.Add("303Б Препариране на кавитет. Подложка и обтурация с химически полимеризиращ композит и със засягане на три повърхности.");
            dentalManipulationsList.Add("303В Препариране на кавитет. Подложка и обтурация с фотополимеризиращ композит и със засягане на три повърхности.");
            dentalManipulationsList.Add("304А Препариране на кавитет. Подложка и обтурация с амалгама и със засягане на повече от три повърхности или моделиране на ъгъл (ръб).");
            dentalManipulationsList.Add("304Б Препариране на кавитет. Подложка и обтурация с химически полимеризиращ композит и със засягане на повече от три повърхности или моделиране на ъгъл (ръб).");
            dentalManipulationsList.Add("304В Препариране на кавитет. Подложка и обтурация с фотополимеризиращ композит и със засягане на повече от три повърхности или моделиране на ъгъл (ръб).");
            dentalManipulationsList.Add("305 Полиране на обтурация с една повърхност.");
            dentalManipulationsList.Add("306 Полиране на обтурация с две повърхности.");
            dentalManipulationsList.Add("307 Полиране на обтурация с три повърхности.");
            dentalManipulationsList.Add("308 Полиране на обтурация с повече от три повърхности.");
            dentalManipulationsList.Add("309 Почистване на кариозна маса и временна вложка в кавитета.");
            // Descriptions are stored exactly as written, whether or not they end with a full
            // stop, as this one shows. Nothing in the loop trims or normalises them.
            dentalManipulationsList.Add("310 Особени лечебни мероприятия при обтуриране на кавитета (кървяща, хиперплазирала папила и др.)");
            dentalManipulationsList.Add("311 Подготовка на канал, ажустиране и циментиране на парапулпарен щифт");
            // The space before the comma lies inside the description. Only the first space, right
            // after "312", is used for the split, so the code is still "312" and the description
            // keeps that space and comma.
            dentalManipulationsList.Add("312 Подготовка , ажустиране и циментиране на канален щифт (за всеки канал поотделно).");
            dentalManipulationsList.Add("313 Изграждане на пънче за коронка от пластичен материал (амалгама, композити).");
            dentalManipulationsList.Add("314 Изграждане на фрактуриран зъб с композиционен материал, включително полирането");
            // Two entries share this source line. They are added left to right, so 315 is numbered
            // just before 316, exactly as if each had its own line.
            dentalManipulationsList.Add("315 Инлей с една повърхност."); dentalManipulationsList.Add("316 Инлей с две повърхности.");
            dentalManipulationsList.Add("317 Инлей с повече от две повърхности."); dentalManipulationsList.Add("318 Отстраняване на коренов щифт.");
            dentalManipulationsList.Add("319 Отстраняване на инлей"); dentalManipulationsList.Add("320 Отстраняване на обтурация от пластичен материал.");
            dentalManipulationsList.Add("321 Рециментиране на инлей."); dentalManipulationsList.Add("322 Лечебни мероприятия за запазване виталитета на зъбната пулпа - индиректно покритие (общо за всички сеанси, вкл. временна заплънка).");
            dentalManipulationsList.Add("323 Лечебни мероприятия за запазване виталитета на зъбната пулпа - директно покритие (общо за всички сеанси, вкл. временна заплънка).");
            dentalManipulationsList.Add("324 Ампутация и обработка на витална пулпа (общо за всички сеанси, вкл. временна обтурация).");
            dentalManipulationsList.Add("325 Витална екстирпация на зъбна пулпа (общо за всички сеанси, вкл. временна обтурация), на всеки канал.");
            dentalManipulationsList.Add("326 Девитализация на зъбна пулпа."); dentalManipulationsList.Add("327 Обработка на коренов канал.");
            dentalManipulationsList.Add("328 Допълнителна медикаментозна обработка на коренов канал."); dentalManipulationsList.Add("329 Запълване на коренов канал.");
            dentalManipulationsList.Add("330 Електрометрично определяне дължината на корена."); dentalManipulationsList.Add("331 Отстраняване на каналопълнежни средства от коренов канал, вкл. обработка.");
            dentalManipulationsList.Add("332 Ампутация и окончателна обработка на девитализирана пулпа или отстраняване на гангренозна пулпа на временен зъб.");
            dentalManipulationsList.Add("333 Екстирпация и първична механична и медикаментозна обработка на канал при корен с незавършено кореново развитие.");
            dentalManipulationsList.Add("334 Трепанация на зъб, вкл. оток на ексудата, на всеки канал.");
            dentalManipulationsList.Add("335 Първичен преглед. План за физиотерапевтично лечение. Оформяне на амбулаторна физиотерапевтична карта.");
            dentalManipulationsList.Add("336 Електродонтодиагностика (на един зъб).");
            dentalManipulationsList.Add("337 Допълнителна употреба на електрофизични средства (за всеки канал).");
            dentalManipulationsList.Add("338 Допълнителни физиотерапевтични процедури и манипулации (лазер, микровълни, УВЧ, ултразвук и други) - за всяко посещение, но не повече от осем посещения.");
            dentalManipulationsList.Add("339 Специализиран алергологичен преглед.");
            dentalManipulationsList.Add("340 Тестуване за локална реактивност по Гелен.");
            // Only the first space matters for the split, so a description can hold several
            // sentences and further figures, such as the 50 here, without changing the code.
            dentalManipulationsList.Add("341 Тестуване за обща реактивност по Блуменкрон/Несторов."); dentalManipulationsList.Add("342 Тестуване за промяна реактивността към различни медикаменти (анестетици, антибиотици, и др. стоматологични материали). За всеки тестуван медикамент след първите три се добавят по 50 точки.");
            dentalManipulationsList.Add("343 Тестуване за промяна на реактивността към стоматологични медикаменти и материали с или без изработване на небцова пластинка.");
            dentalManipulationsList.Add("344 Изследване на корозионен потенциал (за всеки зъб).");
            dentalManipulationsList.Add("401 Преглед и отразяване на пародонтален статус. Нанасяне в съответната карта.");
            dentalManipulationsList.Add("402 Поставяне на диагноза. План за лечение на устната лигавица.");
            dentalManipulationsList.Add("403 Контролен преглед и консултация при пародонтално заболяване или заболяване на устната лигавица.");
            dentalManipulationsList.Add("404 Локална обработка на устната лигавица (за всяко посещение).");
            dentalManipulationsList.Add("405 Отстраняване на остри ръбове и други дразнители на пародонта (за всеки фронтален и страничен секстант).");
            dentalManipulationsList.Add("406 Селективно изпиляне на предварителни контакти и смущения в артикулацията (за всеки секстант)."); dentalManipulationsList.Add("407 Отстраняване на меки и твърди налепи, полиране на зъб (за всеки зъб).");
            dentalManipulationsList.Add("408 Почистване на зъбен камък (около всеки зъб), вкл. и терапевтичен кюретаж на пародонта на всеки зъб.");
            // The mentions of 407 and 408 are plain text in the description. The seed creates no
            // link between this row and those entries, and changing the numbering leaves the text
            // as it is.
            dentalManipulationsList.Add("409 Контрол за извършване на т.407 и т.408."); dentalManipulationsList.Add("410 Гингивектомия, гингивопластика на пародонта на всеки зъб.");
            dentalManipulationsList.Add("411 Операции с ламбо. Хирургичен кюретаж (за всеки зъб).");
            dentalManipulationsList.Add("412 Запълване на пародонтални костни дефекти с авто или алопластичен материал (за пародонта на всеки зъб).");
            dentalManipulationsList.Add("413 Хирургически мерки за разширяване на прикрепената гингива. Задълбочаване на вестибулума за всяка зъбна половина или фронта.");
            dentalManipulationsList.Add("414 Радикална операция на пародонта по Видман-Нойман."); dentalManipulationsList.Add("415 Вземане на свободно ламбо.");
            // The doubled space in this description is stored unchanged, since the split uses only
            // the first space after 416.
            dentalManipulationsList.Add("416 Следоперативни  грижи по т.410 до т.415.");
            dentalManipulationsList.Add("417 Неподвижна шина от композитен материал с кавитетно препариране (една повърхност за един зъб).");
            dentalManipulationsList.Add("418 Неподвижна шина от композитен материал с кавитетно препариране (две повърхности на един зъб).");
            dentalManipulationsList.Add("419 Неподвижна шина от композитен материал с кавитетно препариране (три повърхности на един зъб)."); dentalManipulationsList.Add("420 Неподвижна шина от инлей 3/4 коронки (за зъб).");
            dentalManipulationsList.Add("421 Неподвижна шина от плакетки с парапулпарни щифтове (на зъб).");
            // The 5xx block begins here. Numbering simply goes on from the last 4xx entry, because
            // the assigned numbers count entries and not codes.
            dentalManipulationsList.Add("501 Престой край болния - на всеки започващ половин час.");
            dentalManipulationsList.Add("502 Устен консилиум на двама и повече стоматолози при леглото на болния - за всеки стоматолог.");
            dentalManipulationsList.Add("503 Асистиране от стоматолог при хирургична интервенция.");
            dentalManipulationsList.Add("504 Пълна епикриза за състоянието на болния.");
            dentalManipulationsList.Add("505 Писмено изложение на вещо лице.");
            dentalManipulationsList.Add("506 Обстойна и обоснована писмена експертиза.");
            dentalManipulationsList.Add("507 Обстойна писмена експертиза, в която експертът се мотивира с научни доводи.");
            dentalManipulationsList.Add("508 Екстракция на еднокоренов зъб.");
            dentalManipulationsList.Add("509 Екстракция на многокоренов зъб.");
            dentalManipulationsList.Add("510 Екстракция на дълбоко фрактуриран и дълбоко разрушен зъб.");
            // A letter suffix also appears here. "511А" and "511Б" become two separate rows with
            // consecutive numbers, even though they share the digits 511.
            dentalManipulationsList.Add("511А Екстракция на зъб чрез трепанация на костта."); dentalManipulationsList.Add("511Б Екстракция на ендосален имплантат чрез трепанация на костта.");
            dentalManipulationsList.Add("512 Екстракция на полуретиниран зъб с ламбо.");
            dentalManipulationsList.Add("513 Циркумцизио на полуретиниран зъб.");
            dentalManipulationsList.Add("514 Екстракция на ретиниран зъб чрез трепанация на костта.");
            dentalManipulationsList.Add("515 Отстраняване на чужди тела чрез трепанация на челюстите, секвестректомия."); dentalManipulationsList.Add("516 Спиране на локален кръвоизлив след екстракция на зъб.");
            dentalManipulationsList.Add("517 Пункция на абсцес, киста, лимфен възел и др.");
            dentalManipulationsList.Add("518 Оперативна намеса при флегмон на пода на устната кухина.");
            dentalManipulationsList.Add("519 Инцизия на субмукозен или субпериостален абсцес (екстракцията се заплаща отделно)."); dentalManipulationsList.Add("520 Интраорална инцизия на абсцеси и флегмони в съединителнотъканни ложи.");
            dentalManipulationsList.Add("521 Екстраорална инцизия на абсцеси и флегмони в съединителнотъканни ложи."); dentalManipulationsList.Add("522 Ексцизия на мекотъканни доброкачествени образувания (папилом, фибром, епулис, ретенционни кисти на слюнчени жлези и др.)");
            dentalManipulationsList.Add("523 Оперативно отстраняване на ‘петльов гребен’, фиброматоза, хипертрофирала лигавица, резилент на лигавица (за всяка челюстна половина или фронта).");
            dentalManipulationsList.Add("524 Локална пластика за затваряне на комуникации със синуса.");
            dentalManipulationsList.Add("525 Апикална остеотомия на фронтален зъб."); dentalManipulationsList.Add("526 Апикална остеотомия на премолар и молар.");
            dentalManipulationsList.Add("527 Хемисекция на многокоренов зъб.");
            dentalManipulationsList.Add("528 Реплантация на зъб, вкл. изключване от функция.");
            dentalManipulationsList.Add("529 Ендодонтска стабилизация на зъб в костта (Забележка: ендодонтското лечение и имплантатът се таксуват отделно)");
            dentalManipulationsList.Add("530 Автотрансплантация на зъб, вкл. създаване на костно легло.");
            dentalManipulationsList.Add("531 Операция на киста чрез цистектомия в обеззъбен участък.");
            dentalManipulationsList.Add("532 Операция на обширна киста, обхващаща повече от три зъба или сходна по големина в обеззъбен участък, чрез цистектомия.");
            dentalManipulationsList.Add("533 Операция на киста, обхващаща до три зъба, чрез цистектомия.");
            dentalManipulationsList.Add("534 Корекция на алвеоларния гребен непосредствено след екстракция на зъби.");
            dentalManipulationsList.Add("535 Корекция на алвеоларния гребен (екзостози).");
            dentalManipulationsList.Add("536 Тотална пластика на вестибулума или пода на устната кухина с частично отделяне на мускулатурата.");
            dentalManipulationsList.Add("537 Парциална вестибулопластика за всяка челюстна половина или фронта.");
            dentalManipulationsList.Add("538 Операция за създаване на ложи за костен, хрущялен или алопластичен материал за изграждане на алвеоларен гребен за всяка челюстна половина или фронта.");
            dentalManipulationsList.Add("539 Операция за създаване на ложи за костна, хрущялна, контурна пластика при обширен челюстен дефект.");
            dentalManipulationsList.Add("540 Разкриване на ретиниран зъб за ортопедични или ортодонтски цели.");
            dentalManipulationsList.Add("541 Гермектомия.");
            dentalManipulationsList.Add("542 Френулотомия.");
            dentalManipulationsList.Add("543 Френулотомия с пластика.");
            dentalManipulationsList.Add("544 Контролен преглед след хирургично вмешателство.");
            dentalManipulationsList.Add("545 Следоперативни грижи за екстракционната рана (дренаж, промивка и др.)");
            dentalManipulationsList.Add("546 Хирургична ревизия на екстракционна рана (кюретаж, заглаждане на костни ръбове)."); dentalManipulationsList.Add("547 Компресивна превръзка.");
            dentalManipulationsList.Add("548 Циркулярна превръзка на главата.");
            dentalManipulationsList.Add("549 Малка имобилизационна превръзка.");
            dentalManipulationsList.Add("550 Инжекция - субкутанна, субмукозна, интракутанна, интрамускулна.");
            dentalManipulationsList.Add("551 Инжекция - интравенозна, интраартериална.");
            dentalManipulationsList.Add("552 Медикаментозна, инфилтративна терапия и лечебна анестезия.");
            dentalManipulationsList.Add("553 Продължителна капкова инфузия (интравенозна, интраартериална) с най-малка продължителност 20 минути.");
            dentalManipulationsList.Add("554 Репониране на луксирана долна челюст.");
            dentalManipulationsList.Add("555 Репониране на стара луксация на долна челюст.");
            dentalManipulationsList.Add("556 Репозиция и фиксация на луксиран зъб.");
            dentalManipulationsList.Add("557 Репозиция на фрактурирана част от алвеоларна кост.");
            dentalManipulationsList.Add("558 Ортопедично репониране на челюстни фрактури чрез стандартни шини."); dentalManipulationsList.Add("559 Ортопедично репониране на челюстни фрактури чрез отпечатък и лабораторни шини, наклонени плоскости и др.");
            dentalManipulationsList.Add("560 Фиксация на недислоцирана фрактура чрез окачване.");
            dentalManipulationsList.Add("561 Оперативна репозиция и фиксация чрез остеосинтеза при фрактури на долна челюст - за всяка челюстна половина.");
            dentalManipulationsList.Add("562 Оперативна репозиция и фиксация чрез остеосинтеза при фрактури на горна челюст (Льо Фор III).");
            dentalManipulationsList.Add("563 Оперативна репозиция и фиксация чрез остеосинтеза при фрактури на средния лицев етаж (Льо Фор II).");
            dentalManipulationsList.Add("564 Оперативна репозиция и фиксация чрез остеосинтеза при фрактури на горна челюст (Льо Фор I).");
            dentalManipulationsList.Add("565 Оперативно лечение при фрактури на зигоматична кост с пластика на пода на орбитата.");
            dentalManipulationsList.Add("566 Оперативно лечение на изолирани фрактури на зигоматична кост.");
            dentalManipulationsList.Add("567 Оперативно лечение на изолирани фрактури на носни кости.");
            dentalManipulationsList.Add("568 Репозиция на носни кости и формираща превръзка."); dentalManipulationsList.Add("569 Оперативно отстраняване на остеосинтезен материал за всяка фрактурна линия.");
            dentalManipulationsList.Add("570 Репозиция и фиксация на фрактурирана челюст извън зъбната редица чрез интра и екстраорални шини и апарати.");
            dentalManipulationsList.Add("571 Анализ и изучаване на алвеоларния израстък на челюстната кост и на лигавицата, вкл. метр. оценка на рентг. снимки за установяване на позицията на имплантата с помощта на индив. шаблон за всяка челюст.");
            dentalManipulationsList.Add("572 Препариране на костен кавитет за ендосален имплантат.");
            dentalManipulationsList.Add("573 Поставяне на имплантатен шаблон за проверка на костния кавитет.");
            dentalManipulationsList.Add("574 Полагане на ендосален имплантат.");
            dentalManipulationsList.Add("575 Освобождаване на имплантат и поставяне на вторични части - при двуфазна имплантатна система."); dentalManipulationsList.Add("576 Смяна на вторична част при съставен имплантат.");
            dentalManipulationsList.Add("577 Препариране на челюст за субпериостален имплантат, вкл. отпечатък и анализ на модела за всяка челюст.");
            dentalManipulationsList.Add("578 Поставяне на субпериостален имплантат, вкл. фиксация.");
            dentalManipulationsList.Add("579 Отстраняване на субпериостален имплантат.");
            dentalManipulationsList.Add("580 До две зъбни снимки.");
            dentalManipulationsList.Add("581 От три до пет зъбни снимки."); dentalManipulationsList.Add("582 От шест до осем зъбни снимки.");
            dentalManipulationsList.Add("583 Панорамна снимка на едната челюст."); dentalManipulationsList.Add("584 Панорамна снимка на двете челюсти.");
            dentalManipulationsList.Add("585 Ортопантомограма.");
            dentalManipulationsList.Add("586 Скенер на ЛЧО.");
            dentalManipulationsList.Add("587 Черепни обзорни снимки - една снимка.");
            dentalManipulationsList.Add("588 Черепни обзорни снимки - две снимки.");
            dentalManipulationsList.Add("589 Специални центражи - за една снимка.");
            dentalManipulationsList.Add("590 Специални центражи - за две снимки.");
            dentalManipulationsList.Add("591 Частични черепни снимки - една снимка.");
            dentalManipulationsList.Add("592 Частични черепни снимки - две снимки."); dentalManipulationsList.Add("593 Частични черепни снимки - повече от две снимки.");
            dentalManipulationsList.Add("594 Контрастна графия в съответната област (кистозни кухини, слюнчени жлези, околоносни кухини).");
            dentalManipulationsList.Add("595 Пункция на околоносна кухина, вкл. промивка, апликация на медикаменти.");
            dentalManipulationsList.Add("596 Оперативно разкриване на максиларен синус - орален достъп (трепанация).");
            dentalManipulationsList.Add("597 Промиване на максиларен синус чрез естествен или изкуствен отвор, апликация на медикаменти.");
            dentalManipulationsList.Add("598 Радикална операция на максиларен синус.");
            dentalManipulationsList.Add("599 Операция на фистула (слюнчена).");
            dentalManipulationsList.Add("600 Оперативно отстраняване на камък на слюнчена жлеза.");
            dentalManipulationsList.Add("601 Екстирпация на субмандибуларна слюнчена жлеза.");
            dentalManipulationsList.Add("602 Екстирпация на паротитна слюнчена жлеза.");
            dentalManipulationsList.Add("603 Първична грижа за малка рана.");
            dentalManipulationsList.Add("604 Грижи за малка рана, вкл. шев.");
            dentalManipulationsList.Add("605 Грижи за малка рана, вкл. шев и опресняване.");
            dentalManipulationsList.Add("606 Първична грижа за голяма и силно замърсена рана.");
            dentalManipulationsList.Add("607 Грижи за голяма или силно замърсена рана, вкл. шев.");
            dentalManipulationsList.Add("608 Грижи за голяма или силно замърсена рана, вкл. шев. и опресняване.");
            dentalManipulationsList.Add("609 Отстраняване на аграфи или конци.");
            dentalManipulationsList.Add("610 Отстраняване на фистула.");
            dentalManipulationsList.Add("611 Отстраняване на чуждо тяло, разположено под повърхността на кожата или лигавицата.");
            dentalManipulationsList.Add("612 Отстраняване на дълбоко разположено чуждо тяло по оперативен път през меки тъкани или кости.");
            dentalManipulationsList.Add("613 Зашиване капсула на ТМС.");
            dentalManipulationsList.Add("614 Инцизия на гноен възпалителен процес на ТМС.");
            dentalManipulationsList.Add("615 Менискектомия.");
            dentalManipulationsList.Add("616 Кондилектомия.");
            dentalManipulationsList.Add("617 Операция на анкилоза без пластика.");
            dentalManipulationsList.Add("618 Операция на анкилоза с пластика.");
            dentalManipulationsList.Add("619 Вземане на костна ламела за пластика.");
            dentalManipulationsList.Add("620 Имплантация на кост.");
            dentalManipulationsList.Add("621 Свободна трансплантация на кост.");
            dentalManipulationsList.Add("622 Свободна трансплантация на кожа.");
            dentalManipulationsList.Add("623 Ексцизия за биопсия на повърхностно разположени тъкани (кожа и лигавица).");
            dentalManipulationsList.Add("624 Ексцизия на тумор (подутина, разположена в или под лигавицата или кожата).");
            dentalManipulationsList.Add("625 Екстирпация на тумор (ганглион, липом, неврином или тумор на фасциите).");
            dentalManipulationsList.Add("626 Екстирпация на лимфен възел на шията.");
            dentalManipulationsList.Add("627 Отваряне на карбункулом с ексцизия.");
            dentalManipulationsList.Add("628 Операция на киста на шията (тиреоглосална, латерална, на меките тъкани).");
            dentalManipulationsList.Add("629 Имплантация на алопластични материали за попълване на меките тъкани.");
            dentalManipulationsList.Add("701 Разкриване и ексцереза на клоновете на нервус тригеминус.");
            dentalManipulationsList.Add("702 Операция на изолирана устна цепка.");
            dentalManipulationsList.Add("703 Операция на широка устна алвеоларна цепка с пластика на носната основа.");
            dentalManipulationsList.Add("704 Пластично хирургична обработка на комплексна устна цепка, вкл. остеотомия и остеопластика.");
            dentalManipulationsList.Add("705 Закриване на отвори в мекото или твърдото небце или закриване на дефекти в областта на венците или вестибулума.");
            dentalManipulationsList.Add("706 Велоринопластика.");
            dentalManipulationsList.Add("707 Закриване на мекото или твърдото небце.");
            dentalManipulationsList.Add("708 Парциална резекция на долната или горната челюст, също и сегментна остеотомия.");
            dentalManipulationsList.Add("709 Тотална резекция на долната или горната челюст (едностранно)."); dentalManipulationsList.Add("710 Супрахиоидно отстраняване на лимфни възли, вкл. при нужда отстраняване на мускули, нерви и съдове.");
            dentalManipulationsList.Add("711 Частична резекция на долна и горна челюст без нарушаване целостта на костта.");
            dentalManipulationsList.Add("712 Ексентерация на орбита.");
            dentalManipulationsList.Add("713 Резекция и пластика на долна и горна устна.");
            dentalManipulationsList.Add("714 Разширени блок-резекции.");
            dentalManipulationsList.Add("715 Частична или тотална ринопластика.");
            dentalManipulationsList.Add("716 Пластика с филатово стебло - окончателен резултат.");
            dentalManipulationsList.Add("717 Местно-пластични операции.");
            dentalManipulationsList.Add("718 Пластика с миокутанни ламба (делтопекторални, стерноклейдомастоидни, с латисимус дорзе).");
            dentalManipulationsList.Add("719 Компактостеотомия."); dentalManipulationsList.Add("720 Непълно остеотомиране на сегменти.");
            dentalManipulationsList.Add("721 Пълно остеотомиране на ограничени сегменти.");
            dentalManipulationsList.Add("722 Редукционна пластика на фронталния участък на алвеоларния гребен на челюстите след екстракция на фронталните зъби и алвеолектомия с оглед протезиране.");
            dentalManipulationsList.Add("723 Реконструкция на горната челюст от премоларния участък напред чрез предна сегментна супраапикална максиларна остеотомия.");
            dentalManipulationsList.Add("724 Реконструкция на горната челюст от премоларния участък назад чрез задна сегментна супраапикална максиларна остеотомия.");
            dentalManipulationsList.Add("725 Тотална реконструкция на горната челюст чрез остеотомия от типа на Льо Фор I.");
            dentalManipulationsList.Add("726 Тотална реконструкция на горночелюстнхия масив чрез остеотомия от типа на Льо Фор II и III.");
            dentalManipulationsList.Add("727 Предна сегментна субапикална остеотомия на долната челюст - на инцизивния участък.");
            dentalManipulationsList.Add("728 Предна сегментна субапикална остеотомия на долната челюст - на участъка от премоларите напред.");
            dentalManipulationsList.Add("729 Т-образна остеотомия на менталния участък на долната челюст при компресии.");
            dentalManipulationsList.Add("730 Гениопластика.");
            dentalManipulationsList.Add("731 Реконструктивни операции на тялото на долната челюст (вертикална или стъпаловидна остеотомия).");
            dentalManipulationsList.Add("732 Реконструктивни операции на клона на долната челюст (хоризонтална, вертикална, сагитална, сърповидна остеотомия)."); dentalManipulationsList.Add("733 Редукционна пластика на езика при макроглосия.");
            // Some lines below hold three Add calls. They still run in reading order, left to
            // right, which is the order that sets their numbers.
            dentalManipulationsList.Add("801 Силиконов секторен отпечатък в захапка, вкл. ретракция на маргиналния венец.");
            dentalManipulationsList.Add("802 Силиконов отпечатък от цяла зъбна редица за неподвижно протезиране, вкл. ретракция на маргиналния венец.");
            dentalManipulationsList.Add("803 Оклузален ключ - захапка.");
            dentalManipulationsList.Add("804 Индиректно щифтово изграждане."); dentalManipulationsList.Add("805 Коронка с безпрагова препарационна граница."); dentalManipulationsList.Add("806 Коронка с прагова препарационна граница.");
            dentalManipulationsList.Add("807 Поставяне на фабрична временна коронка."); dentalManipulationsList.Add("808 Изработване на временна коронка по индивидуален отпечатък в клинични условия."); dentalManipulationsList.Add("809 Поставяне на временна коронка, изработена по индивидуален отпечатък в зъботехническа лаборатория.");
            dentalManipulationsList.Add("810 Поставяне на временна коронка с щифт.");
            dentalManipulationsList.Add("811 Сваляне на една коронка.");
            dentalManipulationsList.Add("812 Рециментиране на коронка или паднала фасета."); dentalManipulationsList.Add("813 Крепител с безпрагова препарационна граница.");
            dentalManipulationsList.Add("814 Крепител с прагова препарационна граница."); dentalManipulationsList.Add("815 Крепител частична коронка или инлей в инлей.");
            dentalManipulationsList.Add("816 СОЧ крепител, плакета или Мериленд крепител."); dentalManipulationsList.Add("817 Крепител телескоп - корона, вкл. първична и вторична коронки.");
            dentalManipulationsList.Add("818 Член на мостово тяло."); dentalManipulationsList.Add("819 Включване на патрица или матрица към протезно тяло в клинични условия.");
            dentalManipulationsList.Add("820 Подмяна на опорно-задръжен елемент в клинични условия."); dentalManipulationsList.Add("821 Възстановяване на вторична телескоп - корона.");
            dentalManipulationsList.Add("822 Залепване на разлепен двуопорен мост.");
            dentalManipulationsList.Add("823 За всеки допълнителен крепител."); dentalManipulationsList.Add("824 Временен крепител, изработен в клинични условия."); dentalManipulationsList.Add("825 Временен крепител, изработен в зъботехническа лаборатория.");
            dentalManipulationsList.Add("826 Мостово тяло на временен мост, независимо от броя на членовете.");
            dentalManipulationsList.Add("827 Отпечатък с фабрична лъжица или с индивидуална лъжица за подвижно протезиране без функционално оформяне на ръбовете.");
            dentalManipulationsList.Add("828 Отпечатък с индивидуална лъжица от горна челюст с функционално оформяне на ръбовете."); dentalManipulationsList.Add("829 Отпечатък с индивидуална лъжица от долна челюст с функционално оформяне на ръбовете.");
            dentalManipulationsList.Add("830 Възстановяване на ДЗР с частична плакова протеза с огънати куки, бюгел, пелоти, Кемени.");
            dentalManipulationsList.Add("831 Възстановяване на ДЗР с моделнолята протеза или изработване на подвижна моделнолята шина.");
            dentalManipulationsList.Add("832 Горна цяла протеза с метална или пластмасова основа."); dentalManipulationsList.Add("833 Долна цяла протеза с метална или пластмасова основа.");
            dentalManipulationsList.Add("834 Повторна корекция на снемаема протеза след предаването и.");
            dentalManipulationsList.Add("835 Поправка на снемаема протеза с отпечатък, вкл. опорно-задръжните средства.");
            dentalManipulationsList.Add("836 Частично директно ребазиране на протеза.");
            dentalManipulationsList.Add("837 Цялостно директно ребазиране на протеза.");
            dentalManipulationsList.Add("838 Цялостно индиректно ребазиране на протеза за горна челюст с функционално оформяне на ръбове.");
            dentalManipulationsList.Add("839 Цялостно индиректно ребазиране на протеза за долна челюст с функционално оформяне на ръбове.");
            dentalManipulationsList.Add("840 Ребазиране на лицево-челюстна протеза, вкл. функционално оформяне на ръбовете.");
            dentalManipulationsList.Add("841 Отпечатък за лицево-челюстна протеза.");
            dentalManipulationsList.Add("842 Отпечатък за гипсова маска.");
            dentalManipulationsList.Add("843 Ажустиране на обтуратор, вкл. следрезекционна протеза на горна челюст.");
            dentalManipulationsList.Add("844 Ажустиране на следрезекционна протеза на долна челюст.");
            dentalManipulationsList.Add("845 Ажустиране на протеза или епитеза за затваряне на екстраорални дефекти на меките тъкани или липсващи лицеви части, вкл. задръжни, помощни или спомаг. устр.");
            dentalManipulationsList.Add("846 Стоматологични констатации на функционалното състояние на дъвкателния апарат.");
            dentalManipulationsList.Add("847 Регистриране на ставната ос с лицева дъга."); dentalManipulationsList.Add("848 Монтиране на модел в артикулатор с помощта на лицева дъга, с която свободно се определя ставната ос."); dentalManipulationsList.Add("849 Монтиране на модел в артикулатор с помощта на лицева дъга, с която кинематично се определя ставната ос, вкл. материалните и лабораторни разходи.");
            // The codes 848 and 849 named in this text are only words. The rows for those codes
            // are separate entries higher up, and nothing here refers to them.
            dentalManipulationsList.Add("850 Монтиране на модел от срещуположната челюст в артикулатор, допълва точките 848 и 849.");
            dentalManipulationsList.Add("851 Рег. на движенията на долната челюст с помощта на лицева дъга за опред. на стойности, които да бъдат заложени в артикулатор с частично индивидуално нагласяване.");
            dentalManipulationsList.Add("852 Регистриране на движенията на долната челюст с помощта на лицева дъга за определяне на стойности, които да бъдат заложени в артикулатор с индивидуално нагласяване."); dentalManipulationsList.Add("853 Анализ на модели в артикулатор за установяване на оклузо - артикулационни смущения и извършване на корекции с цел планиране на селективно изпиляване.");
            dentalManipulationsList.Add("854 Назъбни междуоклузални шини и шини за лечение на бруксизъм и бруксомания.");
            dentalManipulationsList.Add("901 Профилна (теле) рентгенография.");
            dentalManipulationsList.Add("902 Анализ на модел (чрез триизмерни, графични, метрични и др. методи и диаграми).");
            dentalManipulationsList.Add("903 Изследване на черепно отклонение (чрез линейна оценка на рентгенография и анализ на растеж на черепа и други методи).");
            dentalManipulationsList.Add("904 Лечебни мероприятия за оформяне на челюстта, вкл. ретенцията - намален обем.");
            dentalManipulationsList.Add("905 Лечебни мероприятия за оформяне на челюстта, вкл. ретенцията - среден обем.");
            dentalManipulationsList.Add("906 Лечебни мероприятия за оформяне на челюстта, вкл. ретенцията - голям обем.");
            dentalManipulationsList.Add("907 Лечебни мероприятия за поставяне на челюстта в правилна захапка през периода на растежа, вкл. ретенция - малък обем.");
            dentalManipulationsList.Add("908 Лечебни мероприятия за поставяне на челюстта в правилна захапка през периода на растежа, вкл. ретенция - среден обем.");
            dentalManipulationsList.Add("909 Лечебни мероприятия за поставяне на челюстта в правилна захапка през периода на растежа, вкл. ретенция - голям обем.");
            dentalManipulationsList.Add("910 Коригиране на оклузията чрез алвеоларно изравняване при завършен растеж, вкл. ретенцията.");
            dentalManipulationsList.Add("911 Поставяне на един брекет като ортодонтско помощно средство.");
            dentalManipulationsList.Add("912 Отстраняване на брекети, вкл. полиране.");
            dentalManipulationsList.Add("913 Поставяне на пръстен като ортодонтско помощно средство, вкл. апарат на Енгл.");
            dentalManipulationsList.Add("914 Отстраняване на пръстен, вкл. полиране.");
            dentalManipulationsList.Add("915 Поставяне на частична дъга, вкл. М-образни шини на апарат за диастема.");
            dentalManipulationsList.Add("916 Поставяне на общи дъги, обхващащи всички зъбни групи, вкл. апарат на Енгл.");
            dentalManipulationsList.Add("917 Поставяне на интра - екстраорално закрепване (Хетгер).");
            dentalManipulationsList.Add("918 Поставяне на подбрадник."); dentalManipulationsList.Add("919 Лечебни мероприятия за повторно поставяне (активиране) на функционално годни снимаеми апарати, вкл. оформянето им (преформиране на телени елементи).");
            dentalManipulationsList.Add("920 Съвети и учебни разговори, включващи указания за отстраняване на вредни навици и дисфункции."); dentalManipulationsList.Add("921 Поставяне на помощни средства и апарати за отстраняване на функционални пречки (например вестибуларни бленди), вкл. указания за употреба и контрол.");
            dentalManipulationsList.Add("922 Контрол на протичане на леч. или по-нататъшна ретенция, вкл. смяна на лечебен или ретенционен апарат, контрол над леч. чрез изваждане на апарата - за всеки сеанс.");
            dentalManipulationsList.Add("923 Подготовка за изработване на ортодонтски апарати (захапка - централна и работна, и оформяне) - за всяка челюст.");
            dentalManipulationsList.Add("924 Ажустиране на ортодонтски апарат, вкл. указания за ползуване - за всяка челюст.");
            dentalManipulationsList.Add("925 Лечебни мероприятия за предотвратяване на преждевременна загуба на зъб (местопазители).");
            dentalManipulationsList.Add("926 Отстраняване на диастема - като самостоятелна дейност.");
            // This is the last entry, so it gets the highest number, which equals the list's
            // count. The counter stored after the loop is that count plus one.
            dentalManipulationsList.Add("927 Лечебни мероприятия за подреждане на зъб, стоящ извън зъбната редица в зъбната редица - като самостоятелна дейност.");

            // Turns each entry into one NomenklaturaDentalManipulation, in list order. Trace for
            // the first entry, "101 Обстоен преглед…": the first space is at index 3, Code becomes
            // "101", Kind becomes the text from index 4 on, and the row gets number 1 before the
            // counter moves to 2.
            for (int i = 0; i < dentalManipulationsList.Count; i++)
            {
                // IndexOf finds only the first space, which is the separator. An entry with no
                // space would give -1 here, and the Substring below would then throw
                // ArgumentOutOfRangeException and stop the whole seed. Every entry above has a
                // space after its code.
                intRight = dentalManipulationsList[i].IndexOf(" ");
                // Takes the characters before the space as the code: 3 characters for "101", or 4
                // for a code with a letter suffix such as "301А".
                resultCode = dentalManipulationsList[i].Substring(0, intRight);
                // Starts one past the space, so Kind does not begin with it. Everything after
                // that, including later spaces and punctuation, is kept.
                resultKind = dentalManipulationsList[i].Substring(intRight + 1);

                // A new object is created on each pass. Adding one reused instance several times
                // would leave a single tracked entity, and only one row would be inserted.
                NomenklaturaDentalManipulation ndm1 = new NomenklaturaDentalManipulation();
                // The number is read before the increment, so rows get 1, 2, 3 and so on in list
                // order. After the increment the variable holds the next unused value.
                ndm1.DentalManipulationUniqueNumber = nomenklaturaDentalManipulationUniqueNumber;
                nomenklaturaDentalManipulationUniqueNumber++;
                // Code and Kind are stored without trimming, and this loop does not check for
                // duplicates. Two entries with the same code would both be queued, each with its
                // own number.
                ndm1.Code = resultCode;
                ndm1.Kind = resultKind;
                // Queued along with the counters above. Nothing reaches the database until the
                // save that follows Seed.
                context.NomenklaturaDentalManipulations.Add(ndm1);
            }

            // After the loop the counter equals the number of catalogue rows plus one. If the list
            // held only the twelve 1xx entries, it would be 13. Storing that value keeps the
            // counter one past the highest number in the catalogue.
            NomenklaturaDentalManipulationUniqueNumber ndmUniqueNumber = new NomenklaturaDentalManipulationUniqueNumber();
            // This reads the loop variable directly, so it must stay after the loop. If it ran
            // before the loop, the counter would be stored as 1, the same number as the first
            // catalogue row.
            ndmUniqueNumber.DentalManipulationUniqueNumber = nomenklaturaDentalManipulationUniqueNumber;
            context.NomenklaturaDentalManipulationUniqueNumbers.Add(ndmUniqueNumber);



            // Appointment purposes get the same treatment as the catalogue: a list of labels,
            // numbers from 1 in list order, and a counter row at the end. The labels carry no
            // code, so there is nothing to split, and each string becomes Kind as it is.
            List<string> AppointmentList = new List<string>();
            // This counter is separate from the catalogue's, so purpose numbers start again at 1
            // and do not continue after the last procedure number.
            int nomenklaturaAppointmentPurposeUniqueNumber = 1;
            // Order matters here as well: this label becomes number 1, the next becomes 2, and the
            // last becomes 3.
            AppointmentList.Add("Дентална манипулация");
            AppointmentList.Add("Плащане");
            AppointmentList.Add("Резервация");

            // Trace: the three labels get numbers 1, 2 and 3, and the counter ends at 4.
            for (int i = 0; i < AppointmentList.Count; i++)
            {

                // A fresh object on each pass, for the same reason as in the catalogue loop: one
                // reused instance would be inserted only once.
                NomenklaturaAppointmentPurpose nap = new NomenklaturaAppointmentPurpose();
                // On the purpose row the number sits in
                // NomenklaturaAppointmentPurposeUniqueNumber, while the counter row below stores
                // its value in AppointmentPurposeUniqueNumber. These are properties of two
                // different entity types.
                nap.NomenklaturaAppointmentPurposeUniqueNumber = nomenklaturaAppointmentPurposeUniqueNumber;
                nomenklaturaAppointmentPurposeUniqueNumber++;
                nap.Kind = AppointmentList[i];
                // Queued with everything else. Like the catalogue loop, this one does not check
                // whether a label is already present.
                context.NomenklaturaAppointmentPurposes.Add(nap);
            }

            // Holds 4 after the three labels, one past the highest purpose number, by the same
            // rule as the catalogue counter. It must come after the loop for the same reason.
            NomenklaturaAppointmentPurposeUniqueNumber napUniqueNumber = new NomenklaturaAppointmentPurposeUniqueNumber();
            napUniqueNumber.AppointmentPurposeUniqueNumber = nomenklaturaAppointmentPurposeUniqueNumber;
            // Last row queued. When Seed returns, Entity Framework writes every row added in this
            // method in a single SaveChanges call.
            context.NomenklaturaAppointmentPurposeUniqueNumbers.Add(napUniqueNumber);

        }
    }
}
