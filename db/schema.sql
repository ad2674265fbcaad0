-- 資料庫結構：看盤程式的報價、一分鐘 K 線與帳號權限。
-- 價格一律為百分之一元（5235 = 52.35），與 .dat 檔相同。

-- 股票與指數：market 為 TSE（上市）、OTC（上櫃）、IDX（指數）或 FUT（期貨）
CREATE TABLE stocks (
    code        VARCHAR(16) NOT NULL PRIMARY KEY,
    name        VARCHAR(40) NOT NULL,
    market      VARCHAR(3)  NOT NULL
);

-- 今日報價：每檔一筆，由報價源更新
CREATE TABLE quotes (
    code        VARCHAR(16) NOT NULL PRIMARY KEY REFERENCES stocks (code),
    quote_date  BIGINT      NOT NULL,  -- 民國 yyyMMdd
    ref_price   BIGINT      NOT NULL,  -- 昨收
    open_price  BIGINT      NOT NULL,
    high_price  BIGINT      NOT NULL,
    low_price   BIGINT      NOT NULL,
    price       BIGINT      NOT NULL,  -- 成交價
    volume      BIGINT      NOT NULL   -- 成交量（張）
);

-- 今日一分鐘 K 線
CREATE TABLE minute_bars (
    code        VARCHAR(16) NOT NULL REFERENCES stocks (code),
    bar_time    BIGINT      NOT NULL,  -- MMDDhhmm
    open_price  BIGINT      NOT NULL,
    high_price  BIGINT      NOT NULL,
    low_price   BIGINT      NOT NULL,
    close_price BIGINT      NOT NULL,
    volume      BIGINT      NOT NULL,
    PRIMARY KEY (code, bar_time)
);

-- 帳號與權限：伺服器不認得的使用者沒有任何權限
CREATE TABLE accounts (
    user_name            VARCHAR(32) NOT NULL PRIMARY KEY,
    can_change_parameter INT         NOT NULL DEFAULT 0,
    can_draw_avg         INT         NOT NULL DEFAULT 0,
    can_draw_key_k_line       INT    NOT NULL DEFAULT 0,  -- 新增專屬線
    can_draw_key_k_line_price INT    NOT NULL DEFAULT 0,  -- 新增專屬線（價位）
    can_draw_yesterday_period INT    NOT NULL DEFAULT 0   -- 昨日區間
);
