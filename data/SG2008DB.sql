-- SG2008DB: the catalogue. Made by the build with sqlite3; the program reads it through the Jet stand-in.
-- Values, producer names and signs are stored encoded by Rijndael.Encode; the comment after each row gives
-- the plain text. -10 marks a property that does not apply, -20 one that is not declared.
BEGIN TRANSACTION;
CREATE TABLE Languages (IDLanguage INT PRIMARY KEY, CodeLanguage VARCHAR(2) COLLATE NOCASE, LanguageName VARCHAR(50), IsGuiLanguage BIT, DisplayOrder INT);
CREATE TABLE Producers (IDProducer INT PRIMARY KEY, Name VARCHAR(255), Sign VARCHAR(255));
CREATE TABLE ProducersFiltered (IDProducerFiltered INT);
CREATE TABLE Groups (IDGroup INT PRIMARY KEY, IDProducer INT);
CREATE TABLE GroupsTechnicalProperties (IDGroup INT PRIMARY KEY, Producer VARCHAR(255));
CREATE TABLE GroupsPropertyValues (IDGroup INT, IDProperty INT, IDPropertyValue INT, PRIMARY KEY (IDGroup, IDProperty));
CREATE TABLE GroupsFiltered (IDGroupFiltered INT);
CREATE TABLE GroupsCompatible (IDGroupCompatible INT);
CREATE TABLE ProductsCodes (IDProductCode INT PRIMARY KEY, Code VARCHAR(50), Description VARCHAR(255));
CREATE TABLE GroupsCodes (IDGroup INT, IDProductCode INT, PRIMARY KEY (IDGroup, IDProductCode));
CREATE TABLE PropertyTypes (IDPropertyType INT PRIMARY KEY, CodeProperty VARCHAR(50), Show BIT, DisplayOrder INT);
CREATE TABLE PropertyTypesLanguages (IDPropertyType INT, IDLanguage INT, PropertyTypeDescription VARCHAR(255), PRIMARY KEY (IDPropertyType, IDLanguage));
CREATE TABLE Properties (IDProperty INT PRIMARY KEY, CodeProperty VARCHAR(50), IDPropertyType INT, Format VARCHAR(20), RuleOrder INT, DRAVEVIOWinsIF DOUBLE, DRAVEVIOLosesIF DOUBLE, DisplayOrder INT);
CREATE TABLE PropertiesDescriptionsLanguages (IDProperty INT, IDLanguage INT, PropertyDescription VARCHAR(255), PRIMARY KEY (IDProperty, IDLanguage));
CREATE TABLE PropertyValues (IDPropertyValue INT PRIMARY KEY, IDProperty INT, [Value] VARCHAR(255), [Rank] INT);
CREATE TABLE PropertyValuesLanguages (IDPropertyValue INT, IDLanguage INT, Description VARCHAR(255), PRIMARY KEY (IDPropertyValue, IDLanguage));
CREATE TABLE PropertyValuesFilteredCompare (IDPropertyValueFilteredCompare INT);
CREATE TABLE PropertyValuesFilteredWith (IDPropertyValueFilteredWith INT);
CREATE TABLE PropertiesProducers (IDProperty INT, IDProducer INT, IDType INT, IDRangesOfApplications INT, IDTypology INT, IDABBPlus INT, IDABBMinus INT);
CREATE TABLE DRAVEVIOPlusesLanguages (IDABBPlus INT, IDLanguage INT, Description VARCHAR(255), PRIMARY KEY (IDABBPlus, IDLanguage));
CREATE TABLE DRAVEVIOMinusesLanguages (IDABBMinus INT, IDLanguage INT, Description VARCHAR(255), PRIMARY KEY (IDABBMinus, IDLanguage));
CREATE TABLE Nodes (IDNode INT PRIMARY KEY, IDNodeFather INT, IDProducer INT, NodeName VARCHAR(255));
CREATE TABLE Files (IDFile INT PRIMARY KEY, IDNode INT, IDFileType INT, FileName VARCHAR(255), FileFormat VARCHAR(20));
CREATE TABLE FilesFileLanguages (IDFile INT, IDLanguage INT, PRIMARY KEY (IDFile, IDLanguage));
CREATE TABLE FilesInfoLanguages (IDFile INT, InfoLanguage VARCHAR(255));
CREATE TABLE FilesTypesLanguages (IDFileType INT, IDLanguage INT, FileType VARCHAR(255), PRIMARY KEY (IDFileType, IDLanguage));
CREATE TABLE FilesDescriptionsLanguages (IDFile INT, IDLanguage INT, Description VARCHAR(255), PRIMARY KEY (IDFile, IDLanguage));
INSERT INTO Languages (IDLanguage, CodeLanguage, LanguageName, IsGuiLanguage, DisplayOrder) VALUES
(1, 'IT', 'Italiano', 1, 2),
(2, 'EN', 'English', 1, 1),
(3, 'DE', 'Deutsch', 0, 3);
INSERT INTO Producers (IDProducer, Name, Sign) VALUES
(1, '2Y5Btv156DdRnnb9V3l2iQ==', '2Y5Btv156DdRnnb9V3l2iQ=='), -- DRAVEVIO / DRAVEVIO
(2, 'PsWJBwwt/0JH+6aHlXN4kYNATyqje6od4hKEQhHJBK4=', 'QJHBPtIKMHJpIYKrTbtt0w=='), -- Kalmarion Electric / KALMARION
(3, 'bjHh3ncsuVMihMmfWEh/7g==', '5x8+/qm8zaVCEfLMlFE8vw=='); -- Vestrolux / VESTROLUX
INSERT INTO PropertyTypes (IDPropertyType, CodeProperty, Show, DisplayOrder) VALUES
(1, 'Selection', 0, 0),
(2, 'Electrical', 1, 1),
(3, 'Protection', 1, 2),
(4, 'Dimensions', 1, 3);
INSERT INTO PropertyTypesLanguages (IDPropertyType, IDLanguage, PropertyTypeDescription) VALUES
(1, 2, 'Selection'),
(2, 2, 'Electrical characteristics'),
(3, 2, 'Protection and measuring'),
(4, 2, 'Dimensions and documents'),
(1, 1, 'Selezione'),
(2, 1, 'Caratteristiche elettriche'),
(3, 1, 'Protezione e misura'),
(4, 1, 'Dimensioni e documenti');
INSERT INTO Properties (IDProperty, CodeProperty, IDPropertyType, Format, RuleOrder, DRAVEVIOWinsIF, DRAVEVIOLosesIF, DisplayOrder) VALUES
(1, 'Type', 1, 'Text', NULL, NULL, NULL, 1),
(2, 'RangesOfApplications', 1, 'Text', NULL, NULL, NULL, 2),
(3, 'Typology', 1, 'Text', NULL, NULL, NULL, 3),
(4, 'Producer', 1, 'Text', NULL, NULL, NULL, 4),
(5, 'Series', 1, 'Text', NULL, NULL, NULL, 5),
(6, 'Frame', 1, 'Text', NULL, NULL, NULL, 6),
(7, 'PerformanceLevel', 1, 'Text', NULL, NULL, NULL, 7),
(8, 'TripUnit', 1, 'Text', NULL, NULL, NULL, 8),
(9, 'DedicatedMeasuringUnit', 1, 'Text', NULL, NULL, NULL, 9),
(10, 'DedicatedCommunicationUnit', 1, 'Text', NULL, NULL, NULL, 10),
(11, 'TripUnitFunctions', 3, 'Text', 1, 1.0, 1.0, 11),
(12, 'MeasuringUnit', 3, 'Text', 1, 1.0, 1.0, 12),
(13, 'CommunicationUnit', 3, 'Text', 1, 1.0, 1.0, 13),
(14, 'Iu', 2, 'Number', 1, 1.05, 0.95, 14),
(15, 'IcuIcw', 2, 'Number', 1, 1.1, 0.9, 15),
(16, 'ZoneSelectivity', 3, 'Yes/No', 1, 1.0, 1.0, 16),
(17, 'NeutralProtection', 3, 'Yes/No', 1, 1.0, 1.0, 17),
(18, 'Width', 4, 'Number', 2, 1.1, 0.9, 18),
(19, 'Datasheet', 4, 'File', NULL, NULL, NULL, 19);
INSERT INTO PropertiesDescriptionsLanguages (IDProperty, IDLanguage, PropertyDescription) VALUES
(1, 2, 'Type'),
(2, 2, 'Ranges of applications'),
(3, 2, 'Typology'),
(4, 2, 'Producer'),
(5, 2, 'Series'),
(6, 2, 'Frame'),
(7, 2, 'Performance level'),
(8, 2, 'Trip unit'),
(9, 2, 'Measuring'),
(10, 2, 'Communication'),
(11, 2, 'Trip unit functions'),
(12, 2, 'Measuring unit'),
(13, 2, 'Communication unit'),
(14, 2, 'Rated uninterrupted current Iu [A]'),
(15, 2, 'Breaking capacity Icu [kA]'),
(16, 2, 'Zone selectivity'),
(17, 2, 'Neutral protection'),
(18, 2, 'Width [mm]'),
(19, 2, 'Datasheet'),
(1, 1, 'Tipo'),
(2, 1, 'Campi di applicazione'),
(3, 1, 'Tipologia'),
(4, 1, 'Produttore'),
(5, 1, 'Serie'),
(6, 1, 'Taglia'),
(7, 1, 'Potere di interruzione'),
(8, 1, 'Sganciatore'),
(9, 1, 'Misura'),
(10, 1, 'Comunicazione'),
(11, 1, 'Funzioni di protezione'),
(12, 1, 'Unità di misura'),
(13, 1, 'Unità di comunicazione'),
(14, 1, 'Corrente ininterrotta nominale Iu [A]'),
(15, 1, 'Potere di interruzione Icu [kA]'),
(16, 1, 'Selettività di zona'),
(17, 1, 'Protezione del neutro'),
(18, 1, 'Larghezza [mm]'),
(19, 1, 'Scheda tecnica');
INSERT INTO PropertyValues (IDPropertyValue, IDProperty, [Value], [Rank]) VALUES
(101, 1, 'bMAvR2uZker86G8PpGBUDA==', 1), -- Type = ACB
(102, 1, 'hgC8Et9Q6XBfxgPrLXdj6g==', 2), -- Type = MCCB
(201, 2, 'Eq3Y8trbuAHThofCNf1bfLlHWEygTsIxTmw83YihHEo=', 1), -- RangesOfApplications = Power distribution
(202, 2, 'ZHc8vqclDX2DgIl1uZIbY7BsPIPxHN97biJCnN95uH4=', 2), -- RangesOfApplications = Motor protection
(301, 3, '2hQKMpDhQEsTlRrDhvLN4g==', 1), -- Typology = Withdrawable
(302, 3, 'STqpysgtJm286nCVtFTgBQ==', 2), -- Typology = Fixed
(401, 4, '2Y5Btv156DdRnnb9V3l2iQ==', 1), -- Producer = DRAVEVIO
(402, 4, 'QJHBPtIKMHJpIYKrTbtt0w==', 2), -- Producer = KALMARION
(403, 4, '5x8+/qm8zaVCEfLMlFE8vw==', 3), -- Producer = VESTROLUX
(501, 5, 'dcFAI6wk4pKISp/yUlhInQ==', 1), -- Series = Aerion
(502, 5, 'NwmaXgA4fGGPA/Vcxoy/pQ==', 2), -- Series = Moldex
(503, 5, '3uzszpt10juC2Y9vhcO21w==', 3), -- Series = KA-Power
(504, 5, 'HrhxU4mE7snk4GzBQt4oFA==', 4), -- Series = KM-Compact
(505, 5, 'zZs9ohVXcyvxmthqr8X76w==', 5), -- Series = Vestra Air
(601, 6, 'ECZqPt155sxTSDCf03NldA==', 1), -- Frame = A1
(602, 6, 'IVYDgTZqFRyDX609boro+Q==', 2), -- Frame = A2
(603, 6, 'cGoNPjtlyKmQ+ougH/+O+w==', 3), -- Frame = M1
(604, 6, 'ch+wgGOeuaudC1UxYXc5tw==', 4), -- Frame = M2
(605, 6, 'yFRL+f+15i3+NqumuYpWIw==', 5), -- Frame = K16
(606, 6, 'mifzE3huPt6YAveBXQeWHw==', 6), -- Frame = K25
(607, 6, 'ROV4VibM/p/nqWoGZqJRDg==', 7), -- Frame = KM2
(608, 6, 'kBljlzh7venmzJ5GaWv3QQ==', 8), -- Frame = VA1
(701, 7, 'rC/rpPSrmU8z9sbpcn4Ogg==', 1), -- PerformanceLevel = N
(702, 7, 'Sug7nFndsscFroJ+IEL0sg==', 2), -- PerformanceLevel = S
(703, 7, 'UIZM8kJCg40ukfzcjb2y4w==', 3), -- PerformanceLevel = H
(704, 7, 'sRqry12cgfa515NWuAT7PA==', 4), -- PerformanceLevel = -20
(801, 8, 'AeQJ+H5KlgtnaxUBtejn6w==', 1), -- TripUnit = ET-2 electronic
(802, 8, 'GCqrCWIH8ySqr2lspvVhOw==', 2), -- TripUnit = ET-4 electronic
(803, 8, 'CtW/coyXqE2vUCZd9Pf6cA==', 3), -- TripUnit = TM thermal
(804, 8, 'xLQbz0wJldQ8oL4GtExe+w==', 4), -- TripUnit = ET-1M motor
(805, 8, 'OPXBA0C1AGUz4gUqM5HX7Q==', 5), -- TripUnit = KX basic
(806, 8, 'P7TxPsidja2T1B9KpSLYfA==', 6), -- TripUnit = KX plus
(807, 8, 'AJdhrnd5WVQ4FG1v01fwbg==', 7), -- TripUnit = KT thermal
(808, 8, 'vZAzAd3KMHQJZNO2tkAdQA==', 8), -- TripUnit = VR electronic
(901, 9, 'dBs1r7AagddKgEZdL50+qA==', 1), -- DedicatedMeasuringUnit = -10
(902, 9, 'zRudY6i7TMVBYqn+QTtgsw==', 2), -- DedicatedMeasuringUnit = MU-4 module
(1001, 10, 'dBs1r7AagddKgEZdL50+qA==', 1), -- DedicatedCommunicationUnit = -10
(1002, 10, 'DAtuS8+sAh6BSe8iweg1fNBQDbf/yf0z9x/KHBOZObY=', 2), -- DedicatedCommunicationUnit = CM Modbus module
(1101, 11, '7MUFw7cyFm1XcjED0VgShw==', 1), -- TripUnitFunctions = LI
(1102, 11, 'dxdoHbAaL8Ox5ZIw1Ae0TQ==', 2), -- TripUnitFunctions = LSI
(1103, 11, '/JOA/i47ZVC0IXLklDCq7A==', 3), -- TripUnitFunctions = LSIG
(1201, 12, 'dBs1r7AagddKgEZdL50+qA==', 0), -- MeasuringUnit = -10
(1202, 12, 'ROuQcAOFjFhaFjx8UYWeFg==', 1), -- MeasuringUnit = Ammeter
(1203, 12, 'Cse7+whVifyDVc8TvPvMKw==', 2), -- MeasuringUnit = Power analyser
(1301, 13, 'dBs1r7AagddKgEZdL50+qA==', 0), -- CommunicationUnit = -10
(1302, 13, 'GWtVtLC/WDSVvvIEfhKUnw==', 1), -- CommunicationUnit = Modbus RTU
(1303, 13, 'fyNaoKAMOnvAH508HTNIhQ==', 2), -- CommunicationUnit = Profibus DP
(1401, 14, 'BNAI6Cf5FQDSq+kdkZUfkA==', 1), -- Iu = 250
(1402, 14, 'N9gp1gx+TGLl7gew5sI9ZQ==', 2), -- Iu = 400
(1403, 14, 'fTTxX4IToZavQCPhy4jkfQ==', 3), -- Iu = 1600
(1404, 14, 'q+4irqa8Co0254qMQHK+5Q==', 4), -- Iu = 2500
(1501, 15, 'JiVqV3NN3H1VCkAaJQYuHg==', 1), -- IcuIcw = 36
(1502, 15, '8LQ5xTTDX+1Rz9PMWj5JpQ==', 2), -- IcuIcw = 42
(1503, 15, 'Eb8WWJQE+d9W3TPXrRvULg==', 3), -- IcuIcw = 65
(1504, 15, 'f/tUUfJshHIASeIIOqk8JA==', 4), -- IcuIcw = 70
(1601, 16, 'GMo0pS/+2kHse5rtiqPUcQ==', 2), -- ZoneSelectivity = -1
(1602, 16, 'lnh6+HOG7Mmx+URaIrzMTg==', 1), -- ZoneSelectivity = 0
(1603, 16, 'dBs1r7AagddKgEZdL50+qA==', 0), -- ZoneSelectivity = -10
(1701, 17, 'GMo0pS/+2kHse5rtiqPUcQ==', 2), -- NeutralProtection = -1
(1702, 17, 'lnh6+HOG7Mmx+URaIrzMTg==', 1), -- NeutralProtection = 0
(1703, 17, 'sRqry12cgfa515NWuAT7PA==', 0), -- NeutralProtection = -20
(1801, 18, '0Pyxd7nDD/lmBDfR7InSuA==', 1), -- Width = 105
(1802, 18, 'DMGKDxJV8B3FasZunKH/2A==', 2), -- Width = 110
(1803, 18, 'oSFox8IM9Lc5+4wLF5gc9Q==', 3), -- Width = 140
(1804, 18, 'BNAI6Cf5FQDSq+kdkZUfkA==', 4), -- Width = 250
(1805, 18, 'tugOO1PbSslSszfT0zbkJw==', 5), -- Width = 296
(1806, 18, 'P5ixCrXJWp2RG/HUnwl5JQ==', 6), -- Width = 360
(1807, 18, 'N9gp1gx+TGLl7gew5sI9ZQ==', 7), -- Width = 400
(1808, 18, 'wSK+Z6QNJjyeE0BisJ7i8Q==', 8), -- Width = 420
(1901, 19, 'WrTmS60T/GcGqvJQJ8RhytabAncoId8t+8cJTX/lxwk=', 1), -- Datasheet = Aerion_datasheet.pdf
(1902, 19, 'sRqry12cgfa515NWuAT7PA==', 0), -- Datasheet = -20
(1903, 19, 'dBs1r7AagddKgEZdL50+qA==', 0); -- Datasheet = -10
INSERT INTO PropertyValuesLanguages (IDPropertyValue, IDLanguage, Description) VALUES
(101, 1, 'Interruttore aperto'),
(102, 1, 'Interruttore scatolato'),
(201, 1, 'Distribuzione'),
(202, 1, 'Protezione motori'),
(301, 1, 'Estraibile'),
(302, 1, 'Fisso'),
(801, 1, 'ET-2 elettronico'),
(802, 1, 'ET-4 elettronico'),
(803, 1, 'TM termico'),
(902, 1, 'Modulo MU-4'),
(1002, 1, 'Modulo CM Modbus'),
(1202, 1, 'Amperometro'),
(1203, 1, 'Analizzatore di rete'),
(1601, 2, 'Yes'),
(1601, 1, 'Sì'),
(1602, 2, 'No'),
(1602, 1, 'No'),
(1701, 2, 'Yes'),
(1701, 1, 'Sì'),
(1702, 2, 'No'),
(1702, 1, 'No');
INSERT INTO Groups (IDGroup, IDProducer) VALUES
(101, 1), -- Aerion A1 N
(102, 1), -- Aerion A2 S
(103, 1), -- Moldex M1 N
(104, 1), -- Moldex M2 H
(201, 2), -- KA-Power K16 N
(202, 2), -- KA-Power K25 S
(203, 2), -- KM-Compact KM2 N
(301, 3); -- Vestra Air VA1 -20
INSERT INTO GroupsTechnicalProperties (IDGroup, Producer) VALUES
(101, '2Y5Btv156DdRnnb9V3l2iQ=='),
(102, '2Y5Btv156DdRnnb9V3l2iQ=='),
(103, '2Y5Btv156DdRnnb9V3l2iQ=='),
(104, '2Y5Btv156DdRnnb9V3l2iQ=='),
(201, 'QJHBPtIKMHJpIYKrTbtt0w=='),
(202, 'QJHBPtIKMHJpIYKrTbtt0w=='),
(203, 'QJHBPtIKMHJpIYKrTbtt0w=='),
(301, '5x8+/qm8zaVCEfLMlFE8vw==');
INSERT INTO GroupsPropertyValues (IDGroup, IDProperty, IDPropertyValue) VALUES
(101, 1, 101),
(101, 2, 201),
(101, 3, 301),
(101, 4, 401),
(101, 5, 501),
(101, 6, 601),
(101, 7, 701),
(101, 8, 801),
(101, 9, 901),
(101, 10, 1001),
(101, 11, 1102),
(101, 12, 1202),
(101, 13, 1301),
(101, 14, 1403),
(101, 15, 1502),
(101, 16, 1601),
(101, 17, 1703),
(101, 18, 1805),
(101, 19, 1901),
(102, 1, 101),
(102, 2, 201),
(102, 3, 301),
(102, 4, 401),
(102, 5, 501),
(102, 6, 602),
(102, 7, 702),
(102, 8, 802),
(102, 9, 902),
(102, 10, 1002),
(102, 11, 1103),
(102, 12, 1203),
(102, 13, 1302),
(102, 14, 1404),
(102, 15, 1503),
(102, 16, 1601),
(102, 17, 1701),
(102, 18, 1807),
(102, 19, 1901),
(103, 1, 102),
(103, 2, 201),
(103, 3, 302),
(103, 4, 401),
(103, 5, 502),
(103, 6, 603),
(103, 7, 701),
(103, 8, 803),
(103, 9, 901),
(103, 10, 1001),
(103, 11, 1101),
(103, 12, 1201),
(103, 13, 1301),
(103, 14, 1401),
(103, 15, 1501),
(103, 16, 1603),
(103, 17, 1702),
(103, 18, 1801),
(103, 19, 1902),
(104, 1, 102),
(104, 2, 202),
(104, 3, 302),
(104, 4, 401),
(104, 5, 502),
(104, 6, 604),
(104, 7, 703),
(104, 8, 804),
(104, 9, 901),
(104, 10, 1001),
(104, 11, 1101),
(104, 12, 1202),
(104, 13, 1301),
(104, 14, 1402),
(104, 15, 1504),
(104, 16, 1602),
(104, 17, 1702),
(104, 18, 1803),
(104, 19, 1902),
(201, 1, 101),
(201, 2, 201),
(201, 3, 301),
(201, 4, 402),
(201, 5, 503),
(201, 6, 605),
(201, 7, 701),
(201, 8, 805),
(201, 9, 901),
(201, 10, 1001),
(201, 11, 1102),
(201, 12, 1202),
(201, 13, 1301),
(201, 14, 1403),
(201, 15, 1502),
(201, 16, 1602),
(201, 17, 1703),
(201, 18, 1806),
(201, 19, 1902),
(202, 1, 101),
(202, 2, 201),
(202, 3, 301),
(202, 4, 402),
(202, 5, 503),
(202, 6, 606),
(202, 7, 702),
(202, 8, 806),
(202, 9, 901),
(202, 10, 1001),
(202, 11, 1103),
(202, 12, 1202),
(202, 13, 1302),
(202, 14, 1404),
(202, 15, 1503),
(202, 16, 1601),
(202, 17, 1701),
(202, 18, 1808),
(202, 19, 1902),
(203, 1, 102),
(203, 2, 201),
(203, 3, 302),
(203, 4, 402),
(203, 5, 504),
(203, 6, 607),
(203, 7, 701),
(203, 8, 807),
(203, 9, 901),
(203, 10, 1001),
(203, 11, 1101),
(203, 12, 1201),
(203, 13, 1301),
(203, 14, 1401),
(203, 15, 1501),
(203, 16, 1603),
(203, 17, 1702),
(203, 18, 1802),
(203, 19, 1903),
(301, 1, 101),
(301, 2, 201),
(301, 3, 301),
(301, 4, 403),
(301, 5, 505),
(301, 6, 608),
(301, 7, 704),
(301, 8, 808),
(301, 9, 901),
(301, 10, 1001),
(301, 11, 1102),
(301, 12, 1203),
(301, 13, 1301),
(301, 14, 1403),
(301, 15, 1502),
(301, 16, 1601),
(301, 17, 1701),
(301, 18, 1804),
(301, 19, 1902);
INSERT INTO ProductsCodes (IDProductCode, Code, Description) VALUES
(1, 'DV-A1N16-LSI-W', 'Aerion A1 N 1600 A, ET-2 LSI, withdrawable'),
(2, 'DV-A2S25-LSIG-W', 'Aerion A2 S 2500 A, ET-4 LSIG, withdrawable'),
(3, 'DV-AERION-KIT', 'Aerion series wall mounting kit'),
(4, 'DV-M1N250-TM-F', 'Moldex M1 N 250 A, thermomagnetic, fixed'),
(5, 'DV-M2H400-MP-F', 'Moldex M2 H 400 A, motor protection, fixed'),
(6, 'KA-P16N-B', 'KA-Power K16 N 1600 A, KX basic'),
(7, 'KA-P25S-P', 'KA-Power K25 S 2500 A, KX plus'),
(8, 'KM-C2N250', 'KM-Compact KM2 N 250 A'),
(9, 'VX-VA1-1600', 'Vestra Air VA1 1600 A, VR electronic'),
(10, 'DV-SPARE-001', 'Spare arc chute, no longer sold');
INSERT INTO GroupsCodes (IDGroup, IDProductCode) VALUES
(101, 1),
(102, 2),
(101, 3),
(102, 3),
(103, 4),
(104, 5),
(201, 6),
(202, 7),
(203, 8),
(301, 9);
INSERT INTO PropertiesProducers (IDProperty, IDProducer, IDType, IDRangesOfApplications, IDTypology, IDABBPlus, IDABBMinus) VALUES
(16, 2, NULL, NULL, NULL, 1, NULL),
(18, 2, NULL, NULL, NULL, 2, NULL),
(18, 2, 101, NULL, NULL, 3, NULL),
(12, 3, NULL, NULL, NULL, NULL, 1),
(18, 3, NULL, NULL, NULL, NULL, 2);
INSERT INTO DRAVEVIOPlusesLanguages (IDABBPlus, IDLanguage, Description) VALUES
(1, 2, 'Zone selectivity built into every trip unit, no extra wiring'),
(2, 2, 'Compact frames save switchboard space'),
(3, 2, 'Narrowest air circuit breaker of its rating'),
(1, 1, 'Selettività di zona integrata in ogni sganciatore'),
(2, 1, 'Taglie compatte, quadri più piccoli');
INSERT INTO DRAVEVIOMinusesLanguages (IDABBMinus, IDLanguage, Description) VALUES
(1, 2, 'Power analyser only with the larger trip unit'),
(2, 2, 'Wider frame than the competitor'),
(1, 1, 'Analizzatore di rete solo con lo sganciatore maggiore');
INSERT INTO Nodes (IDNode, IDNodeFather, IDProducer, NodeName) VALUES
(1, NULL, 1, 'DRAVEVIO'),
(2, NULL, 2, 'Kalmarion Electric'),
(3, NULL, 3, 'Vestrolux'),
(4, 1, 1, 'Catalogues'),
(5, 1, 1, 'Technical documentation'),
(6, 5, 1, 'Installation'),
(7, 2, 2, 'Brochures'),
(8, 3, 3, 'Brochures');
INSERT INTO Files (IDFile, IDNode, IDFileType, FileName, FileFormat) VALUES
(1, 4, 1, 'DRV_Aerion_catalogue.pdf', 'PDF'),
(2, 4, 1, 'DRV_Moldex_catalogue.pdf', 'PDF'),
(3, 6, 2, 'DRV_Aerion_installation.pdf', 'PDF'),
(4, 7, 3, 'KAL_KA-Power_brochure.pdf', 'PDF'),
(5, 8, 3, 'VES_VestraAir_brochure.pdf', 'PDF');
INSERT INTO FilesFileLanguages (IDFile, IDLanguage) VALUES
(1, 2),
(1, 1),
(2, 2),
(2, 3),
(3, 1),
(4, 2),
(5, 2),
(5, 3);
INSERT INTO FilesTypesLanguages (IDFileType, IDLanguage, FileType) VALUES
(1, 2, 'Catalogue'),
(2, 2, 'Technical sheet'),
(3, 2, 'Brochure'),
(1, 1, 'Catalogo'),
(2, 1, 'Scheda tecnica'),
(3, 1, 'Brochure');
INSERT INTO FilesDescriptionsLanguages (IDFile, IDLanguage, Description) VALUES
(1, 2, 'Aerion air circuit breakers catalogue'),
(2, 2, 'Moldex moulded case circuit breakers catalogue'),
(3, 2, 'Aerion installation instructions'),
(4, 2, 'KA-Power brochure'),
(5, 2, 'Vestra Air brochure'),
(1, 1, 'Catalogo interruttori aperti Aerion'),
(2, 1, 'Catalogo interruttori scatolati Moldex'),
(3, 1, 'Istruzioni di installazione Aerion'),
(4, 1, 'Brochure KA-Power');
COMMIT;
