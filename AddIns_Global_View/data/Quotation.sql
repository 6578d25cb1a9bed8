-- Schema of Quotation.db3 (local quote database beside the program).
-- OptionalStocks: the user's watch list; read by GlobalData (Select ID, 代码, 名称 ... / Select 代码 ...),
--   added to by aView.insertZX (ID, 代码, 名称, HistoryFiveAverageTradedVolume, TradedDate).
-- SecurityCollection: the securities the keyboard wizard matches against
--   (KeyBoardWizardForm: Select StockID, StockName, MarketType From SecurityCollection).
-- Build: python3 -c "import sqlite3;c=sqlite3.connect('Quotation.db3');c.executescript(open('Quotation.sql',encoding='utf-8').read());c.commit()"
CREATE TABLE IF NOT EXISTS OptionalStocks (
    ID INTEGER PRIMARY KEY,
    代码 TEXT NOT NULL,
    名称 TEXT,
    HistoryFiveAverageTradedVolume TEXT,
    TradedDate TEXT
);
CREATE TABLE IF NOT EXISTS SecurityCollection (
    StockID TEXT NOT NULL,
    StockName TEXT,
    MarketType TEXT
);
-- The securities of the stand-in quote server's market (stubs/H5Server/market.xml); MarketType 257 = SH, 258 = SZ.
INSERT INTO SecurityCollection (StockID, StockName, MarketType) VALUES ('600000', '浦发银行', '257');
INSERT INTO SecurityCollection (StockID, StockName, MarketType) VALUES ('600519', '贵州茅台', '257');
INSERT INTO SecurityCollection (StockID, StockName, MarketType) VALUES ('601318', '中国平安', '257');
INSERT INTO SecurityCollection (StockID, StockName, MarketType) VALUES ('600001', '青花瓷瓶', '257');
INSERT INTO SecurityCollection (StockID, StockName, MarketType) VALUES ('600002', '紫砂茶壶', '257');
INSERT INTO SecurityCollection (StockID, StockName, MarketType) VALUES ('000001', '上证指数', '257');
INSERT INTO SecurityCollection (StockID, StockName, MarketType) VALUES ('000002', '万科A', '258');
INSERT INTO SecurityCollection (StockID, StockName, MarketType) VALUES ('300750', '宁德时代', '258');
INSERT INTO SecurityCollection (StockID, StockName, MarketType) VALUES ('399001', '深证成指', '258');
