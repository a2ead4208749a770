PRAGMA journal_mode=WAL;

-- uremasse.mdb の表 (Jet の代わりに SQLite で作る)

-- 一括検索の結果 (addBatchSearch の VALUES の順)
CREATE TABLE BatchSearch (
  tuban TEXT,
  productId TEXT,
  title TEXT,
  SKU TEXT,
  price DOUBLE,
  condition TEXT,
  teianPrice DOUBLE,
  saPrice DOUBLE,
  teika INT,
  amazonnew TEXT,
  amazonnew340 INT,
  price1 DOUBLE, condition1 TEXT,
  price2 DOUBLE, condition2 TEXT,
  price3 DOUBLE, condition3 TEXT,
  price4 DOUBLE, condition4 TEXT,
  price5 DOUBLE, condition5 TEXT,
  price6 DOUBLE, condition6 TEXT,
  price7 DOUBLE, condition7 TEXT,
  price8 DOUBLE, condition8 TEXT,
  price9 DOUBLE, condition9 TEXT,
  price10 DOUBLE, condition10 TEXT,
  tyukoSu INT,
  sinpinSu INT,
  tyofukuSu INT,
  tyofukuPrice INT,
  quantity INT,
  merchantId1 TEXT, merchantName1 TEXT, FBAKbn1 TEXT,
  merchantId2 TEXT, merchantName2 TEXT, FBAKbn2 TEXT,
  merchantId3 TEXT, merchantName3 TEXT, FBAKbn3 TEXT,
  merchantId4 TEXT, merchantName4 TEXT, FBAKbn4 TEXT,
  merchantId5 TEXT, merchantName5 TEXT, FBAKbn5 TEXT,
  merchantId6 TEXT, merchantName6 TEXT, FBAKbn6 TEXT,
  merchantId7 TEXT, merchantName7 TEXT, FBAKbn7 TEXT,
  merchantId8 TEXT, merchantName8 TEXT, FBAKbn8 TEXT,
  merchantId9 TEXT, merchantName9 TEXT, FBAKbn9 TEXT,
  merchantId10 TEXT, merchantName10 TEXT, FBAKbn10 TEXT
);

-- 出品者の出品ページから取り直す商品の待ち行列 (insertRecycle は同じ ASIN の重複で失敗する)
CREATE TABLE Recycle (
  ASIN TEXT PRIMARY KEY,
  condition TEXT,
  fulfillment TEXT,
  responsegroup TEXT
);

-- 無視する出品者
CREATE TABLE Merchant (
  Merchant TEXT PRIMARY KEY
);

-- SKU ごとの指値
CREATE TABLE SKU (
  SKU TEXT PRIMARY KEY,
  Price TEXT
);

-- SKU ごとの下限価格
CREATE TABLE LowPrice (
  SKU TEXT PRIMARY KEY,
  LowPrice TEXT
);

-- JAN から ASIN への変換の控え
CREATE TABLE JanASIN (
  Jan TEXT PRIMARY KEY,
  ASIN TEXT
);

-- FBA 在庫レポートの内容
CREATE TABLE FBAZaiko (
  sku TEXT PRIMARY KEY,
  asin TEXT,
  quantity INT
);

-- 商品の基本情報 (日付 yyyyMMdd ごと)
CREATE TABLE checkKekkaKihon (
  asin TEXT,
  date TEXT,
  title TEXT,
  teika REAL,
  salesrank INT,
  usedsu INT,
  newsu INT,
  productGroup TEXT,
  smallImage TEXT,
  PRIMARY KEY (asin, date)
);

-- 商品ごとの出品 (日付 yyyyMMdd ごと)
CREATE TABLE CheckKekkaMerchant (
  asin TEXT,
  date TEXT,
  condition INT,
  price DOUBLE,
  shipping DOUBLE,
  fba TEXT
);
