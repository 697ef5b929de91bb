-- Sample rows for the SQL Server stand-in: three persons that rfzo_osiguranici.csv knows, one it does not (12345678909), one already synchronized.
insert into RcptPacijent (PacijentID, BrZdrKnji, LBO, PreIme, IsTrajna, IsSinhro, SinhroTime, Created, Modified, Opis) values
 (1, '10000000001', '12345678901', 'Petrović Marko', 0, 0, NULL, '2026-12-01 08:00:00', '2026-12-10 09:15:00', 'Redovna terapija'),
 (2, '10000000002', '12345678902', 'Jovanović Milica', 0, 0, NULL, '2026-12-02 10:30:00', NULL, ''),
 (3, '10000000003', '12345678903', 'Nikolić Stefan', 0, 0, NULL, '2026-12-05 12:00:00', '2026-12-08 14:45:00', NULL),
 (4, '10000000009', '12345678909', 'Marić Ana', 0, 0, NULL, '2026-12-06 16:20:00', NULL, NULL),
 (5, '10000000004', '12345678904', 'Ilić Petar', 1, 1, '2026-12-01 10:00:00', '2026-11-20 09:00:00', '2026-12-01 10:00:00', NULL);
