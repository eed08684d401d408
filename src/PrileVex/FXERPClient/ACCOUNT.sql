-- 账套表：TPlugClientInfo.TestDataSrc 按账套名称 ZTMC 查找
CREATE TABLE ACCOUNT (
    ZTMC VARCHAR(100)
);
