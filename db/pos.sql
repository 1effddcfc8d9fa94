CREATE DATABASE IF NOT EXISTS pos CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS pos@localhost IDENTIFIED BY 'pos';
GRANT ALL ON pos.* TO pos@localhost;
USE pos;
CREATE TABLE IF NOT EXISTS staffs (StaffID INT PRIMARY KEY, StaffFirstName VARCHAR(50), StaffLastName VARCHAR(50));
CREATE TABLE IF NOT EXISTS documenttypeproperty (DocumentTypeID INT, LangID INT, PrintFormFileName VARCHAR(100), PRIMARY KEY (DocumentTypeID, LangID));
CREATE TABLE IF NOT EXISTS language (LangID INT PRIMARY KEY, CultureString VARCHAR(10));
REPLACE INTO language VALUES (1, 'en-US'), (2, 'th-TH');
