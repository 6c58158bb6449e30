-- Stored procedures that VelroVelModelContext calls through its function imports, written for the
-- MariaDB stand-in of SQL Server. Loaded by mariadb.sh start; the tables come from the EF model.
-- Parameters are in the order of the context's wrapper methods (the provider passes them by position).

-- Ids handed out by GetNewId, so that several calls before one SaveChanges differ.
CREATE TABLE IF NOT EXISTS GetNewId_Riservati (
    NomeTabella VARCHAR(128) NOT NULL, NomeColonna VARCHAR(128) NOT NULL, UltimoId INT NOT NULL,
    PRIMARY KEY (NomeTabella, NomeColonna));

DELIMITER //

-- The next free id of schemaName.tableName.columnName: above both the table's highest value (when
-- checkConflictOnSourceTable) and the last id handed out, which it reserves.
CREATE OR REPLACE PROCEDURE GetNewId(IN schemaName VARCHAR(128), IN tableName VARCHAR(128), IN columnName VARCHAR(128),
    IN checkConflictOnSourceTable TINYINT, INOUT newId INT)
BEGIN
    SET @maxId = 0;
    IF IFNULL(checkConflictOnSourceTable, 1) <> 0 AND EXISTS (SELECT 1 FROM information_schema.COLUMNS
        WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = tableName AND COLUMN_NAME = columnName) THEN
        SET @sqlMax = CONCAT('SELECT IFNULL(MAX(`', columnName, '`), 0) INTO @maxId FROM `', tableName, '`');
        PREPARE stmt FROM @sqlMax; EXECUTE stmt; DEALLOCATE PREPARE stmt;
    END IF;
    INSERT INTO GetNewId_Riservati (NomeTabella, NomeColonna, UltimoId) VALUES (LOWER(tableName), LOWER(columnName), @maxId + 1)
        ON DUPLICATE KEY UPDATE UltimoId = GREATEST(UltimoId, @maxId) + 1;
    SELECT UltimoId INTO newId FROM GetNewId_Riservati WHERE NomeTabella = LOWER(tableName) AND NomeColonna = LOWER(columnName);
END //

-- A PIZ_Messaggi row for the printer server; its id goes back in INDEX_MESSAGGIO_CREATO.
CREATE OR REPLACE PROCEDURE Inserisci_Messaggio_AppGuidSession(IN idComanda INT, IN TipoMessaggio VARCHAR(255),
    IN UtenteMittente VARCHAR(255), IN StatoMessaggio INT, IN MessaggioLetto INT, IN MessaggioInviato INT,
    IN StampaCompleta INT, IN Messaggio1 LONGTEXT, IN Messaggio2 LONGTEXT, IN CompattaComanda INT, IN TurnoDaStampare INT,
    IN ipDestinatario VARCHAR(255), IN NomiStampanti LONGTEXT, IN idUtente INT, IN TestoMessaggio LONGTEXT,
    IN AppGuidSession VARCHAR(255), IN AppInvokedMethod VARCHAR(255), INOUT INDEX_MESSAGGIO_CREATO INT)
BEGIN
    DECLARE nuovoId INT;
    CALL GetNewId('dbo', 'PIZ_Messaggi', 'id', 1, nuovoId);
    INSERT INTO PIZ_Messaggi (id, tipoMessaggio, StatoMessaggio, idComanda, UtenteMittente, IPDestinatario, Messaggio1,
        Messaggio2, nomiStampanti, MessaggioInviato, MessaggioLetto, DataOra, StampaCompleta, testoMessaggio, idUtente,
        CompattaComanda, TurnoDaStampare, AppGuidSession, AppInvokedMethod)
    VALUES (nuovoId, TipoMessaggio, StatoMessaggio, idComanda, UtenteMittente, ipDestinatario, Messaggio1,
        Messaggio2, NomiStampanti, MessaggioInviato, MessaggioLetto, NOW(), StampaCompleta, TestoMessaggio, idUtente,
        CompattaComanda <> 0, TurnoDaStampare, AppGuidSession, AppInvokedMethod);
    SET INDEX_MESSAGGIO_CREATO = nuovoId;
END //

CREATE OR REPLACE PROCEDURE Inserisci_Messaggio_PuntoTavoli(IN idComanda INT, IN TipoMessaggio VARCHAR(255),
    IN UtenteMittente VARCHAR(255), IN StatoMessaggio INT, IN MessaggioLetto INT, IN MessaggioInviato INT,
    IN StampaCompleta INT, IN Messaggio1 LONGTEXT, IN Messaggio2 LONGTEXT, IN CompattaComanda INT, IN TurnoDaStampare INT,
    IN ipDestinatario VARCHAR(255), IN NomiStampanti LONGTEXT, IN idUtente INT, IN TestoMessaggio LONGTEXT,
    INOUT INDEX_MESSAGGIO_CREATO INT)
BEGIN
    CALL Inserisci_Messaggio_AppGuidSession(idComanda, TipoMessaggio, UtenteMittente, StatoMessaggio, MessaggioLetto,
        MessaggioInviato, StampaCompleta, Messaggio1, Messaggio2, CompattaComanda, TurnoDaStampare, ipDestinatario,
        NomiStampanti, idUtente, TestoMessaggio, NULL, NULL, INDEX_MESSAGGIO_CREATO);
END //

CREATE OR REPLACE PROCEDURE Inserisci_Messaggio_IdStampante(IN idComanda INT, IN TipoMessaggio VARCHAR(255),
    IN UtenteMittente VARCHAR(255), IN StatoMessaggio INT, IN MessaggioLetto INT, IN MessaggioInviato INT,
    IN StampaCompleta INT, IN Messaggio1 LONGTEXT, IN Messaggio2 LONGTEXT, IN CompattaComanda INT, IN TurnoDaStampare INT,
    IN ipDestinatario VARCHAR(255), IN NomiStampanti LONGTEXT, IN idUtente INT, IN TestoMessaggio LONGTEXT,
    IN idStampanti LONGTEXT, INOUT INDEX_MESSAGGIO_CREATO INT)
BEGIN
    CALL Inserisci_Messaggio_AppGuidSession(idComanda, TipoMessaggio, UtenteMittente, StatoMessaggio, MessaggioLetto,
        MessaggioInviato, StampaCompleta, Messaggio1, Messaggio2, CompattaComanda, TurnoDaStampare, ipDestinatario,
        NomiStampanti, idUtente, TestoMessaggio, NULL, NULL, INDEX_MESSAGGIO_CREATO);
    UPDATE PIZ_Messaggi SET idStampanti = idStampanti WHERE id = INDEX_MESSAGGIO_CREATO;
END //

CREATE OR REPLACE PROCEDURE INSERISCI_MESSAGGIO(IN ID_TAVOLO INT, IN ID_SALA INT, IN TIPO_MESSAGGIO VARCHAR(255),
    IN TESTO_MESSAGGIO LONGTEXT, IN MESSAGGIO1 LONGTEXT, IN MESSAGGIO2 LONGTEXT, IN TURNO_DA_STAMPARE INT,
    IN UTENTE_MITTENTE VARCHAR(255), IN UTENTE_DESTINATARIO VARCHAR(255), IN IP_MITTENTE VARCHAR(255),
    IN IP_DESTINATARIO VARCHAR(255), IN ID_STAMPANTI LONGTEXT, IN STAMPA_COMPLETA INT, IN IDUTENTE INT,
    INOUT INDEX_MESSAGGIO_CREATO INT)
BEGIN
    DECLARE nuovoId INT;
    CALL GetNewId('dbo', 'PIZ_Messaggi', 'id', 1, nuovoId);
    INSERT INTO PIZ_Messaggi (id, idTavolo, idSala, tipoMessaggio, testoMessaggio, Messaggio1, Messaggio2, TurnoDaStampare,
        UtenteMittente, UtenteDestinatario, IPMittente, IPDestinatario, idStampanti, StampaCompleta, idUtente, StatoMessaggio, DataOra)
    VALUES (nuovoId, ID_TAVOLO, ID_SALA, TIPO_MESSAGGIO, TESTO_MESSAGGIO, MESSAGGIO1, MESSAGGIO2, TURNO_DA_STAMPARE,
        UTENTE_MITTENTE, UTENTE_DESTINATARIO, IP_MITTENTE, IP_DESTINATARIO, ID_STAMPANTI, STAMPA_COMPLETA, IDUTENTE, 0, NOW());
    SET INDEX_MESSAGGIO_CREATO = nuovoId;
END //

-- The table's new state; errore is empty unless the table does not exist.
CREATE OR REPLACE PROCEDURE SetStatoTavolo(IN idTavolo INT, IN stato INT, INOUT errore VARCHAR(4000))
BEGIN
    UPDATE PIZ_tabTavoli t SET t.stato = stato WHERE t.idTavolo = idTavolo;
    SET errore = IF(ROW_COUNT() = 0 AND NOT EXISTS (SELECT 1 FROM PIZ_tabTavoli t WHERE t.idTavolo = idTavolo),
        CONCAT('Tavolo ', idTavolo, ' inesistente'), '');
END //

-- The light stock of the dishes that use it, less the quantities of the order rows not yet counted
-- (PIZ_tabComandeGiacLight), which are then removed.
CREATE OR REPLACE PROCEDURE BL_CalculateGiacenzeCivettaLight()
BEGIN
    UPDATE PIZ_tabPietanzeGiacenzaLight g
        JOIN (SELECT idArticolo, SUM(Qta) AS Qta FROM PIZ_tabComandeGiacLight WHERE Eliminato = 0 AND Variazione = 0
              GROUP BY idArticolo) c ON c.idArticolo = g.IdPietanza
        SET g.Giacenza = IFNULL(g.Giacenza, 0) - c.Qta, g.DataAgg = NOW()
        WHERE g.UseGiacenzaLight = 1;
    DELETE FROM PIZ_tabComandeGiacLight;
END //

-- DbFunctions.TruncateTime, which MySql.Data.Entity 6.9.5 sends as a plain function call: the day at midnight.
CREATE OR REPLACE FUNCTION TruncateTime(d DATETIME) RETURNS DATETIME DETERMINISTIC
    RETURN CAST(DATE(d) AS DATETIME) //

-- DbFunctions.AddDays, sent the same way: the date n days later.
CREATE OR REPLACE FUNCTION AddDays(d DATETIME, n INT) RETURNS DATETIME DETERMINISTIC
    RETURN DATE_ADD(d, INTERVAL n DAY) //

DELIMITER ;
