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
