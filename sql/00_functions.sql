-- T-SQL functions and helpers that the site's given SQL calls (MariaDB stands in for SQL Server).
DELIMITER //

CREATE FUNCTION getdate() RETURNS DATETIME NOT DETERMINISTIC RETURN NOW() //

CREATE FUNCTION len(s LONGTEXT) RETURNS INT DETERMINISTIC RETURN CHAR_LENGTH(RTRIM(s)) //

-- The text of attribute attr of the first element under <root> in the chrXML of SaveDataXML
-- (escaped by SecurityElement.Escape or XmlDocument; ExtractValue leaves the escapes as they are).
CREATE FUNCTION xmlAttr(chrXML LONGTEXT, attr VARCHAR(64)) RETURNS LONGTEXT DETERMINISTIC
  RETURN REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(
    ExtractValue(chrXML, CONCAT('/root/*[1]/@', attr)),
    '&lt;', '<'), '&gt;', '>'), '&quot;', '"'), '&apos;', ''''),
    '&#xA;', CHAR(10)), '&#xD;', CHAR(13)), '&#x9;', CHAR(9)), '&amp;', '&') //

-- Given SQL that reaches the database as text (sysQuerySql, the paging procedures' search
-- fragments) is written in T-SQL: TOP n, two-argument ISNULL and DATEADD are rewritten here.
CREATE FUNCTION tsql(s LONGTEXT) RETURNS LONGTEXT DETERMINISTIC
BEGIN
  SET s = REGEXP_REPLACE(s, '(?i)\\bisnull\\s*\\(', 'ifnull(');
  SET s = REGEXP_REPLACE(s, '(?i)\\bdateadd\\s*\\(\\s*(\\w+)\\s*,\\s*([^,]+?)\\s*,\\s*([^()]*(?:\\([^()]*\\))?[^()]*)\\)', 'date_add(\\3, interval \\2 \\1)');
  SET s = REGEXP_REPLACE(s, '(?is)\\bselect\\s+top\\s*\\(?\\s*(\\d+)\\s*\\)?\\s+(.*?);?\\s*$', 'select \\2 limit \\1');
  RETURN s;
END //

-- Public.GetSQLDataSet: runs one statement and returns its rows.
CREATE PROCEDURE sysQuerySql(IN chrSql LONGTEXT, OUT chrReturn VARCHAR(200))
BEGIN
  SET @sysQuerySql = tsql(chrSql);
  PREPARE sysQuerySqlStmt FROM @sysQuerySql;
  EXECUTE sysQuerySqlStmt;
  DEALLOCATE PREPARE sysQuerySqlStmt;
  SET chrReturn = '0';
END //

DELIMITER ;
