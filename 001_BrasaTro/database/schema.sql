-- BrasaTro database for MariaDB 10.11 (loaded by services.sh into database `brasatro`).
-- Every table and column the program's SQL reads or writes, typed as the code treats them:
--   * table and column names in lower case; the server runs with lower_case_table_names=1
--     because the code spells sysUser/sysuser, T_Repare/t_repare ...;
--   * the server runs with sql_mode='' because the code writes '' into numbers and dates;
--   * dates/times are VARCHAR(20): the code binds them as OdbcType.VarChar(20), builds them as
--     'yyyy-MM-dd' / 'yyyy-MM-dd HH:mm:ss' strings, compares them as strings and cuts them with
--     .ToString().Substring(0,10);
--   * money is DECIMAL(18,2); unit prices, meter readings, multipliers and areas DECIMAL(18,4);
--   * numeric columns default to 0 (the code parses them with decimal.Parse(x.ToString()) and
--     several INSERTs leave them out).
-- "-- GUESS" marks a size, key or default the code does not prove.
-- At the end: getdate(), object_id() and the sysobjects view, the T-SQL pieces the code calls.

-- bas_staff: spelled in code as bas_staff; statements: select x6
CREATE TABLE bas_staff (
    st_id VARCHAR(50) NOT NULL,  -- GUESS
    st_addrhome VARCHAR(200),  -- GUESS
    st_addrnow VARCHAR(200),  -- GUESS
    st_basfee VARCHAR(20),  -- GUESS; only displayed and searched with LIKE '%..%' (frmyuangong.cs:794)
    st_birthday VARCHAR(20),  -- GUESS
    st_email VARCHAR(50),  -- GUESS
    st_identitycard VARCHAR(50),  -- GUESS
    st_kqpass VARCHAR(50),  -- GUESS
    st_mobile VARCHAR(50),  -- GUESS
    st_name VARCHAR(50),  -- GUESS
    st_note VARCHAR(200),  -- GUESS
    st_qq VARCHAR(50),  -- GUESS
    st_sex VARCHAR(50),  -- GUESS
    st_startworktime VARCHAR(20),  -- GUESS
    st_status VARCHAR(50),  -- GUESS
    st_tel VARCHAR(50),  -- GUESS
    st_workendtime VARCHAR(20),  -- GUESS
    st_workid VARCHAR(50),  -- GUESS
    st_xs VARCHAR(50),  -- GUESS
    zwlx_id VARCHAR(50),  -- GUESS
    PRIMARY KEY (st_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- bas_zwlx: spelled in code as bas_zwlx; statements: select x6
CREATE TABLE bas_zwlx (
    zwlx_id VARCHAR(50) NOT NULL,  -- GUESS
    zwlx_name VARCHAR(50),  -- GUESS
    PRIMARY KEY (zwlx_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- dbbackup: spelled in code as DbBackup; statements: delete x1, insert x1, select x1, update x1
CREATE TABLE dbbackup (
    file_id VARCHAR(20) NOT NULL,
    id VARCHAR(20),
    file_loc VARCHAR(100),
    file_size VARCHAR(100),
    slogin VARCHAR(50),
    stime VARCHAR(20),
    PRIMARY KEY (file_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- sysapplication: spelled in code as sysApplication; statements: select x1
CREATE TABLE sysapplication (
    corp_dogstatus BLOB  -- read as byte[] (dbsqbas.cs:165-167): must be a binary type
);

-- sysblcs: spelled in code as sysblcs; statements: delete x1, insert x2, select x1, update x1
CREATE TABLE sysblcs (
    blcs_id VARCHAR(50) NOT NULL,  -- GUESS
    blcs_key VARCHAR(50),  -- GUESS; category key: user_status, house_usage, wglx_id, payment, ts_fs, ts_status, kh_myd, house_type
    blcs_value VARCHAR(50),  -- GUESS
    blcs_note VARCHAR(200),  -- GUESS
    blcs_index VARCHAR(20),  -- written as '001','002'... and used for ORDER BY (string order)
    PRIMARY KEY (blcs_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- sysconfig: spelled in code as sysconfig; statements: insert x1, select x4, update x1
CREATE TABLE sysconfig (
    key_id VARCHAR(50) NOT NULL,  -- GUESS
    key_value VARCHAR(255),  -- GUESS; holds report titles, SMS settings and licence strings
    key_note VARCHAR(100),  -- GUESS
    PRIMARY KEY (key_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- syspower: spelled in code as sysPower, syspower; statements: select x2
CREATE TABLE syspower (
    role_id VARCHAR(20) NOT NULL,  -- GUESS
    page_id VARCHAR(50) NOT NULL,  -- GUESS; form names such as frmFeeWindow
    deletepower INT DEFAULT 0,
    insertpower INT DEFAULT 0,
    ipower INT DEFAULT 0,
    modifypower INT DEFAULT 0,
    PRIMARY KEY (role_id, page_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- sysprintso: spelled in code as sysPrintso; statements: create x2, delete x1, insert x1
CREATE TABLE sysprintso (
    so_name VARCHAR(50) NOT NULL,
    so_login VARCHAR(20),
    so_time VARCHAR(20),
    sn_note VARCHAR(100),
    PRIMARY KEY (so_name)  -- from DDL in frmfpset.cs
);

-- sysprintsomx: spelled in code as sysPrintsomx; statements: create x2, delete x1, insert x1, select x1
CREATE TABLE sysprintsomx (
    so_name VARCHAR(50) NOT NULL,
    file_name VARCHAR(50) NOT NULL,
    file_mx BLOB,  -- DDL says image; written with OdbcType.Image (frmfpset.cs:503), read as byte[] (frmfpset.cs:558).
    PRIMARY KEY (so_name, file_name)  -- from DDL in frmfpset.cs
);

-- sysrole: spelled in code as sysRole; statements: select x4
CREATE TABLE sysrole (
    role_id VARCHAR(20) NOT NULL,  -- GUESS
    role_name VARCHAR(50),  -- GUESS
    role_note VARCHAR(200),  -- frmrolewh t_Role_Note (MaxLength 200), kept by frmSyspower
    PRIMARY KEY (role_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- sysserverlogs: spelled in code as SYSSERVERLOGS; statements: select x8
--   written by the separate app server (reminder logs); the client only reads it
CREATE TABLE sysserverlogs (
    corp_id VARCHAR(50),  -- GUESS
    gard_id VARCHAR(50),  -- GUESS
    log_cid VARCHAR(50),  -- GUESS
    log_id VARCHAR(50),  -- GUESS
    log_key1 VARCHAR(50),  -- GUESS
    log_key10 VARCHAR(50),  -- GUESS
    log_key2 VARCHAR(50),  -- GUESS; sorted as days-left (frmswtxcwdq.cs:574): if numeric text, string order differs from numeric order
    log_key3 VARCHAR(50),  -- GUESS
    log_key4 VARCHAR(50),  -- GUESS
    log_key5 VARCHAR(50),  -- GUESS
    log_key6 VARCHAR(50),  -- GUESS
    log_key7 VARCHAR(50),  -- GUESS
    log_key8 VARCHAR(50),  -- GUESS
    log_key9 VARCHAR(50),  -- GUESS
    log_msg VARCHAR(200),  -- GUESS
    log_time VARCHAR(20),  -- GUESS
    rm_id VARCHAR(50)  -- GUESS
);
CREATE INDEX ix_sysserverlogs_corp_id_log_cid ON sysserverlogs (corp_id, log_cid);

-- syssms: spelled in code as syssms; statements: delete x1, select x2, update x1
CREATE TABLE syssms (
    sms_id VARCHAR(50) NOT NULL,  -- GUESS
    sms_degree VARCHAR(50),  -- GUESS
    sms_note VARCHAR(500),  -- frmsendsmsxg: up to 500 bytes
    sms_slogin VARCHAR(50),  -- GUESS
    sms_startdate VARCHAR(20),
    sms_stime VARCHAR(20),  -- GUESS
    PRIMARY KEY (sms_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- syssmslist: spelled in code as syssmslist; statements: delete x2, insert x1, select x2, update x1
CREATE TABLE syssmslist (
    sms_id VARCHAR(50) NOT NULL,  -- GUESS
    rev_userid VARCHAR(50) NOT NULL,  -- GUESS
    read_status VARCHAR(50),  -- GUESS
    PRIMARY KEY (sms_id, rev_userid)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- sysuser: spelled in code as sysUser, sysuser; statements: select x15, update x1
CREATE TABLE sysuser (
    user_id VARCHAR(20) NOT NULL,  -- login box MaxLength=20 (frmSysLogin.cs)
    user_addr VARCHAR(200),  -- GUESS
    user_email VARCHAR(50),  -- GUESS
    user_mobilephone VARCHAR(50),  -- GUESS
    user_name VARCHAR(50),  -- GUESS
    user_note VARCHAR(200),  -- GUESS
    user_officephone VARCHAR(50),  -- GUESS
    user_password VARCHAR(64),  -- GUESS; compared with MD5Key.GetKeyPass(pwd) (class missing; output format unknown, 32 hex chars likely)
    user_postcode VARCHAR(50),  -- GUESS
    user_status INT DEFAULT 0,  -- compared unquoted: 'user_status=1' (frmSysLogin.cs:171,198)
    PRIMARY KEY (user_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- sysuserrole: spelled in code as sysUserRole; statements: select x4
CREATE TABLE sysuserrole (
    user_id VARCHAR(20) NOT NULL,
    role_id VARCHAR(20) NOT NULL,  -- GUESS
    PRIMARY KEY (user_id, role_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- t_carport: spelled in code as T_Carport, T_carport; statements: delete x1, select x2
CREATE TABLE t_carport (
    carpos_id VARCHAR(50) NOT NULL,  -- frmCarport, fields of CarportRec
    city_id VARCHAR(20),
    fsjz_id VARCHAR(50),
    car_no VARCHAR(50),
    carpos_status INT DEFAULT 0,
    carpos_note VARCHAR(200),
    user_name_used VARCHAR(100),
    user_tel_used VARCHAR(100),
    build_area DECIMAL(18,4) DEFAULT 0,  -- scale 4 is a guess (unit price/reading/ratio)
    carpos_price DECIMAL(18,4) DEFAULT 0,  -- GUESS; scale 4 is a guess (unit price/reading/ratio)
    fee_no VARCHAR(50),  -- GUESS
    time_end VARCHAR(20),  -- GUESS
    time_start VARCHAR(20),  -- GUESS
    user_id VARCHAR(50),  -- GUESS
    PRIMARY KEY (carpos_id)
);

-- t_fsjzclass: spelled in code as T_fsjzclass, t_fsjzclass; statements: delete x1, select x3
CREATE TABLE t_fsjzclass (
    fsjz_id VARCHAR(50) NOT NULL,  -- GUESS
    city_id VARCHAR(50),  -- GUESS
    fee_no VARCHAR(50),  -- GUESS
    fee_price DECIMAL(18,4) DEFAULT 0,  -- GUESS; scale 4 is a guess (unit price/reading/ratio)
    fsjz_name VARCHAR(50),  -- GUESS
    fsjz_note VARCHAR(200),  -- fsjzclassRec (garages added in frmCarport)
    fee_type VARCHAR(20),
    PRIMARY KEY (fsjz_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- t_prefee: spelled in code as T_PREFee, T_prefee, t_prefee; statements: delete x4, insert x2, select x4
CREATE TABLE t_prefee (
    prefee_id VARCHAR(50) NOT NULL,
    user_id VARCHAR(20),
    fee_date VARCHAR(20),
    fee_amount DECIMAL(18,2) DEFAULT 0,
    fee_status INT DEFAULT 0,
    fee_pzid VARCHAR(20),
    fee_desp VARCHAR(50),
    fee_man VARCHAR(20),
    fee_inman VARCHAR(20),
    fee_classid VARCHAR(2),
    pft_id VARCHAR(20),
    PRIMARY KEY (prefee_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- t_repare: spelled in code as T_Repare, T_repare, t_repare; statements: delete x2, insert x1, select x3, update x1
CREATE TABLE t_repare (
    repare_id VARCHAR(20) NOT NULL,
    user_id VARCHAR(20),
    report_date VARCHAR(20),
    repare_status VARCHAR(20),
    thing_fee DECIMAL(18,2) DEFAULT 0,
    service_fee DECIMAL(18,2) DEFAULT 0,
    repare_man VARCHAR(20),
    ok_date VARCHAR(20),
    repare_note VARCHAR(50),
    repare_lxr VARCHAR(20),
    repare_lxtel VARCHAR(20),
    repare_back VARCHAR(50),
    order_date VARCHAR(20),
    reception_date VARCHAR(20),
    repare_lb VARCHAR(20),
    kh_lb VARCHAR(20),
    repare_issecond VARCHAR(20),
    repget_date VARCHAR(20),
    repare_doinfo VARCHAR(100),
    kh_yijian VARCHAR(100),
    kh_myd VARCHAR(20),
    repare_bz VARCHAR(100),
    city_id VARCHAR(20),
    repare_backman VARCHAR(20),
    repare_backdate VARCHAR(50),
    repare_depart VARCHAR(20),
    repare_no VARCHAR(20),
    repare_slogin VARCHAR(20),
    repare_stime VARCHAR(20),
    PRIMARY KEY (repare_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- t_repare_clmx: spelled in code as T_repare_clmx; statements: delete x2, insert x1, select x1
CREATE TABLE t_repare_clmx (
    city_id VARCHAR(50),  -- GUESS
    repare_id VARCHAR(50),  -- GUESS
    user_id VARCHAR(50),  -- GUESS
    cl_name VARCHAR(50),  -- GUESS
    cl_guige VARCHAR(50),  -- GUESS
    cl_price DECIMAL(18,4) DEFAULT 0,  -- scale 4 is a guess (unit price/reading/ratio)
    cl_num DECIMAL(18,4) DEFAULT 0,  -- scale 4 is a guess (unit price/reading/ratio)
    cl_total DECIMAL(18,2) DEFAULT 0,
    cl_note VARCHAR(200)  -- GUESS
);

-- t_tongzhi: spelled in code as T_tongzhi; statements: select x3
CREATE TABLE t_tongzhi (
    tz_id VARCHAR(50) NOT NULL,  -- GUESS
    class_id VARCHAR(50),  -- GUESS
    tz_content_1 VARCHAR(1000),  -- frmmodelxg: MaxLength 1000
    tz_content_2 VARCHAR(1000),  -- frmmodelxg: MaxLength 1000
    tz_note VARCHAR(200),  -- GUESS
    tz_status VARCHAR(50),  -- GUESS
    tz_title VARCHAR(200),  -- GUESS
    PRIMARY KEY (tz_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- t_worklog: spelled in code as T_worklog, t_worklog; statements: delete x4, insert x1, select x1
CREATE TABLE t_worklog (
    work_id VARCHAR(20) NOT NULL,  -- getsequence: yyyyMMdd + 5 digits
    s_time VARCHAR(20),
    s_login VARCHAR(20),  -- GUESS
    s_note VARCHAR(2000),  -- note is cut to 2000 chars before insert (Dataapps.System.cs:761)
    user_id VARCHAR(20),
    s_type VARCHAR(20),  -- GUESS; always '0'
    PRIMARY KEY (work_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- wg_building: spelled in code as wg_building; statements: delete x2, insert x1, select x68, update x1
CREATE TABLE wg_building (
    wb_id VARCHAR(50) NOT NULL,  -- GUESS
    city_id VARCHAR(50),  -- GUESS
    wb_name VARCHAR(50),  -- GUESS
    wb_note VARCHAR(200),  -- GUESS
    PRIMARY KEY (wb_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- wg_city: spelled in code as wg_city; statements: delete x1, select x103
CREATE TABLE wg_city (
    city_id VARCHAR(50) NOT NULL,  -- GUESS
    city_name VARCHAR(50),  -- GUESS
    PRIMARY KEY (city_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- wg_fee_bad: spelled in code as wg_fee_bad; statements: delete x2, insert x1, select x2
CREATE TABLE wg_fee_bad (
    bad_id VARCHAR(50) NOT NULL,  -- GUESS
    bad_result VARCHAR(200),  -- GUESS
    bad_note VARCHAR(200),  -- GUESS
    stime VARCHAR(20),  -- GUESS
    slogin VARCHAR(50),  -- GUESS
    user_id VARCHAR(20),  -- GUESS
    PRIMARY KEY (bad_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- wg_feeback: spelled in code as wg_feeback; statements: delete x2, insert x1
CREATE TABLE wg_feeback (
    fph_id VARCHAR(50),
    user_id VARCHAR(20),
    pay_man VARCHAR(20),
    pay_time VARCHAR(20),
    last_tryzero DECIMAL(18,2) DEFAULT 0,
    this_tryzero DECIMAL(18,2) DEFAULT 0,
    fee_total DECIMAL(18,2) DEFAULT 0,
    fee_total_ss DECIMAL(18,2) DEFAULT 0,
    print_fpid VARCHAR(20),
    back_man VARCHAR(20),
    back_time VARCHAR(20),
    back_note VARCHAR(50),
    fee_youhui DECIMAL(18,2) DEFAULT 0,
    payment VARCHAR(20),
    fee_zllater DECIMAL(18,2) DEFAULT 0,
    fee_classid VARCHAR(20),
    fee_desp VARCHAR(50),
    fee_status VARCHAR(20),
    fph_fpstatus VARCHAR(20),
    fph_fptitle VARCHAR(50),
    fph_fpamount DECIMAL(18,2) DEFAULT 0,
    fph_fpnote VARCHAR(100),
    fph_fpno VARCHAR(50),
    user_name VARCHAR(50),
    fee_yctotal DECIMAL(18,2) DEFAULT 0,
    fee_dktotal DECIMAL(18,2) DEFAULT 0
);
CREATE INDEX ix_wg_feeback_fph_id ON wg_feeback (fph_id);

-- wg_feefph: spelled in code as wg_feefph; statements: delete x4, insert x11, select x11, update x6
CREATE TABLE wg_feefph (
    fph_id VARCHAR(50) NOT NULL,
    user_id VARCHAR(20),
    pay_man VARCHAR(20),
    pay_time VARCHAR(20),
    last_tryzero DECIMAL(18,2) DEFAULT 0,
    this_tryzero DECIMAL(18,2) DEFAULT 0,
    fee_total DECIMAL(18,2) DEFAULT 0,
    fee_total_ss DECIMAL(18,2) DEFAULT 0,
    print_fpid VARCHAR(20),
    payment VARCHAR(20),
    fee_youhui DECIMAL(18,2) DEFAULT 0,
    fee_zllater DECIMAL(18,2) DEFAULT 0,
    fee_classid VARCHAR(20),
    fee_desp VARCHAR(100),
    fee_status VARCHAR(20),
    fee_man VARCHAR(20),
    fph_shenhe_status VARCHAR(20) DEFAULT '0',  -- GUESS; several inserts omit it (frmFeeWindow.AddFee_newver2016.cs:1100) while lists filter fph_shenhe_status='0'
    fph_shenhe_time VARCHAR(20),
    fph_shenhe_man VARCHAR(20),
    fph_note VARCHAR(500),
    user_name VARCHAR(50),
    pay_isysdk VARCHAR(20) DEFAULT '0',  -- GUESS; some inserts omit it; frmFeeBack.cs:788 filters pay_isysdk<>'1' (NULL would drop the row)
    pay_ysdkfphid VARCHAR(20),
    fee_yhchkstatus VARCHAR(20),
    fee_dktotal DECIMAL(18,2) DEFAULT 0,
    fee_yctotal DECIMAL(18,2) DEFAULT 0,
    fee_yskye DECIMAL(18,2) DEFAULT 0,  -- GUESS; never inserted, read with getdecimal
    fph_fpamount DECIMAL(18,2) DEFAULT 0,  -- written unquoted {2} (frmfeehistory.cs:384); read getdecimal
    fph_fpno VARCHAR(50),  -- GUESS
    fph_fpnote VARCHAR(200),  -- GUESS
    fph_fpstatus VARCHAR(20) DEFAULT '0',  -- GUESS; never inserted; filtered ='0'/'1'
    fph_fptitle VARCHAR(200),  -- GUESS
    PRIMARY KEY (fph_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);
CREATE INDEX ix_wg_feefph_user_id ON wg_feefph (user_id);

-- wg_feeitem: spelled in code as wg_feeitem; statements: delete x2, insert x1, select x85, update x1
CREATE TABLE wg_feeitem (
    fee_no VARCHAR(20) NOT NULL,
    fee_name VARCHAR(50),
    fee_price DECIMAL(18,4) DEFAULT 0,  -- scale 4 is a guess (unit price/reading/ratio)
    fee_style VARCHAR(2),
    fee_type VARCHAR(20),
    fee_dw VARCHAR(20),
    fee_calgs VARCHAR(500),
    ml_id VARCHAR(20),
    fee_sffs VARCHAR(20),
    fee_zq VARCHAR(20),  -- stored via VarChar but read as number (decimal x0, int x1)
    fee_zqdw VARCHAR(20),
    fee_dotsize VARCHAR(20),
    fee_znjbl DECIMAL(18,4) DEFAULT 0,  -- late-fee rate per day, 4 places (frmFeeItem shows "0.0000")
    PRIMARY KEY (fee_no)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- wg_feerecs: spelled in code as wg_feerecs; statements: delete x13, insert x8, select x29, update x11
CREATE TABLE wg_feerecs (
    fs_id VARCHAR(20) NOT NULL,
    rp_id VARCHAR(20),
    fee_no VARCHAR(50),
    fee_name VARCHAR(50),
    user_id VARCHAR(20),
    wglx_id VARCHAR(20),
    start_time VARCHAR(20),
    end_time VARCHAR(20),
    last_num DECIMAL(18,4) DEFAULT 0,  -- scale 4 is a guess (unit price/reading/ratio)
    this_num DECIMAL(18,4) DEFAULT 0,  -- scale 4 is a guess (unit price/reading/ratio)
    fee_price DECIMAL(18,4) DEFAULT 0,  -- scale 4 is a guess (unit price/reading/ratio)
    fee_num DECIMAL(18,4) DEFAULT 0,  -- scale 4 is a guess (unit price/reading/ratio)
    fee_bl DECIMAL(18,4) DEFAULT 0,  -- scale 4 is a guess (unit price/reading/ratio)
    fee_total DECIMAL(18,2) DEFAULT 0,
    create_time VARCHAR(20),
    create_man VARCHAR(20),
    verify_time VARCHAR(20),
    verify_man VARCHAR(20),
    pay_time VARCHAR(20),
    pay_man VARCHAR(20),
    fee_style VARCHAR(20),
    fee_type VARCHAR(20),
    rec_status VARCHAR(20),
    fph_id VARCHAR(50),
    payment VARCHAR(20),
    fee_start VARCHAR(20),
    fee_end VARCHAR(20),
    fee_zllater DECIMAL(18,2) DEFAULT 0,
    ps_id VARCHAR(20),
    read_date VARCHAR(20),
    change_status VARCHAR(20),
    fee_classid VARCHAR(20),
    fee_status VARCHAR(20),
    fee_note VARCHAR(50),
    fee_youhui DECIMAL(18,2) DEFAULT 0,
    fee_ss DECIMAL(18,2) DEFAULT 0,
    fee_partstatus VARCHAR(20) DEFAULT '0',  -- GUESS; most inserts omit it
    fee_partmainkey VARCHAR(20),
    fee_partleft DECIMAL(18,2) DEFAULT 0,
    fee_sffs VARCHAR(20),
    user_name VARCHAR(50),
    fee_ishand VARCHAR(20),
    fee_month VARCHAR(20),
    verify_status VARCHAR(20) DEFAULT '0',  -- GUESS; most inserts omit it; Dataapps.GET_FEEMX_ZQX_YS.cs:34 filters verify_status='1'
    PRIMARY KEY (fs_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);
CREATE INDEX ix_wg_feerecs_user_id_fee_no ON wg_feerecs (user_id, fee_no);

-- wg_feerecs_back: spelled in code as wg_feerecs_back; statements: delete x2, insert x1
CREATE TABLE wg_feerecs_back (
    rp_id VARCHAR(20),
    fee_no VARCHAR(20),
    fee_name VARCHAR(50),
    user_id VARCHAR(20),
    wglx_id VARCHAR(20),
    start_time VARCHAR(20),
    end_time VARCHAR(20),
    last_num DECIMAL(18,4) DEFAULT 0,  -- scale 4 is a guess (unit price/reading/ratio)
    this_num DECIMAL(18,4) DEFAULT 0,  -- scale 4 is a guess (unit price/reading/ratio)
    fee_price DECIMAL(18,4) DEFAULT 0,  -- scale 4 is a guess (unit price/reading/ratio)
    fee_num DECIMAL(18,4) DEFAULT 0,  -- scale 4 is a guess (unit price/reading/ratio)
    fee_total DECIMAL(18,2) DEFAULT 0,
    create_time VARCHAR(20),
    create_man VARCHAR(20),
    verify_time VARCHAR(20),
    verify_man VARCHAR(20),
    pay_time VARCHAR(20),
    pay_man VARCHAR(20),
    fee_style VARCHAR(20),
    fee_type VARCHAR(20),
    rec_status VARCHAR(20),
    fph_id VARCHAR(50),
    back_man VARCHAR(20),
    back_time VARCHAR(20),
    fee_bl DECIMAL(18,4) DEFAULT 0,  -- scale 4 is a guess (unit price/reading/ratio)
    fs_id VARCHAR(20),
    fee_start VARCHAR(20),
    fee_end VARCHAR(20),
    fee_zllater DECIMAL(18,2) DEFAULT 0,
    ps_id VARCHAR(20),
    read_date VARCHAR(20),
    change_status VARCHAR(2),
    fee_classid VARCHAR(20),
    fee_status VARCHAR(20),
    fee_note VARCHAR(50),
    fee_sffs VARCHAR(20),
    fee_youhui DECIMAL(18,2) DEFAULT 0,
    fee_ss DECIMAL(18,2) DEFAULT 0,
    user_name VARCHAR(50)
);
CREATE INDEX ix_wg_feerecs_back_fph_id ON wg_feerecs_back (fph_id);

-- wg_feerecs_bad: spelled in code as wg_feerecs_bad; statements: delete x1, insert x1, select x5
CREATE TABLE wg_feerecs_bad (
    bad_id VARCHAR(20),
    fs_id VARCHAR(20),
    rp_id VARCHAR(20),
    fee_no VARCHAR(20),
    fee_name VARCHAR(50),
    user_id VARCHAR(20),
    wglx_id VARCHAR(20),
    start_time VARCHAR(20),
    end_time VARCHAR(20),
    last_num DECIMAL(18,4) DEFAULT 0,  -- scale 4 is a guess (unit price/reading/ratio)
    this_num DECIMAL(18,4) DEFAULT 0,  -- scale 4 is a guess (unit price/reading/ratio)
    fee_price DECIMAL(18,4) DEFAULT 0,  -- scale 4 is a guess (unit price/reading/ratio)
    fee_num DECIMAL(18,4) DEFAULT 0,  -- scale 4 is a guess (unit price/reading/ratio)
    fee_bl DECIMAL(18,4) DEFAULT 0,  -- scale 4 is a guess (unit price/reading/ratio)
    fee_total DECIMAL(18,2) DEFAULT 0,
    create_time VARCHAR(20),
    create_man VARCHAR(20),
    verify_time VARCHAR(20),
    verify_man VARCHAR(20),
    pay_time VARCHAR(20),
    pay_man VARCHAR(20),
    fee_style VARCHAR(20),
    fee_type VARCHAR(20),
    rec_status VARCHAR(20),
    fph_id VARCHAR(50),
    payment VARCHAR(20),
    fee_start VARCHAR(20),
    fee_end VARCHAR(20),
    fee_zllater DECIMAL(18,2) DEFAULT 0,
    ps_id VARCHAR(20),
    read_date VARCHAR(20),
    change_status VARCHAR(2)
);
CREATE INDEX ix_wg_feerecs_bad_fs_id ON wg_feerecs_bad (fs_id);
CREATE INDEX ix_wg_feerecs_bad_bad_id ON wg_feerecs_bad (bad_id);

-- wg_feerecs_his: spelled in code as wg_feerecs_his; statements: delete x4, insert x21, select x32, update x1
CREATE TABLE wg_feerecs_his (
    fs_id VARCHAR(20),
    rp_id VARCHAR(20),
    fee_no VARCHAR(20),
    fee_name VARCHAR(50),
    user_id VARCHAR(20),
    wglx_id VARCHAR(20),
    start_time VARCHAR(20),
    end_time VARCHAR(20),
    last_num DECIMAL(18,4) DEFAULT 0,  -- scale 4 is a guess (unit price/reading/ratio)
    this_num DECIMAL(18,4) DEFAULT 0,  -- scale 4 is a guess (unit price/reading/ratio)
    fee_price DECIMAL(18,4) DEFAULT 0,  -- scale 4 is a guess (unit price/reading/ratio)
    fee_num DECIMAL(18,4) DEFAULT 0,  -- scale 4 is a guess (unit price/reading/ratio)
    fee_bl DECIMAL(18,4) DEFAULT 0,  -- scale 4 is a guess (unit price/reading/ratio)
    fee_total DECIMAL(18,2) DEFAULT 0,
    create_time VARCHAR(20),
    create_man VARCHAR(20),
    verify_time VARCHAR(20),
    verify_man VARCHAR(20),
    pay_time VARCHAR(20),
    pay_man VARCHAR(20),
    fee_style VARCHAR(20),
    fee_type VARCHAR(20),
    rec_status VARCHAR(20),
    fph_id VARCHAR(50),
    payment VARCHAR(20),
    fee_start VARCHAR(20),
    fee_end VARCHAR(20),
    fee_zllater DECIMAL(18,2) DEFAULT 0,
    ps_id VARCHAR(20),
    read_date VARCHAR(20),
    change_status VARCHAR(2),
    fee_classid VARCHAR(20) DEFAULT '01',  -- GUESS; some inserts omit it; '01' normal fee, '02' deposit, '03' prepayment
    fee_status VARCHAR(20) DEFAULT '0',  -- GUESS; some inserts omit it; filtered fee_status='0'/'1'
    fee_note VARCHAR(50),
    fee_youhui DECIMAL(18,2) DEFAULT 0,
    fee_ss DECIMAL(18,2) DEFAULT 0,
    fee_partstatus VARCHAR(20),
    fee_partmainkey VARCHAR(20),
    fee_partleft DECIMAL(18,2) DEFAULT 0,
    fee_ishand VARCHAR(20),
    fee_sffs VARCHAR(20),
    user_name VARCHAR(50)
);
CREATE INDEX ix_wg_feerecs_his_fph_id ON wg_feerecs_his (fph_id);
CREATE INDEX ix_wg_feerecs_his_user_id_fee_no ON wg_feerecs_his (user_id, fee_no);
CREATE INDEX ix_wg_feerecs_his_fs_id ON wg_feerecs_his (fs_id);

-- wg_feereport: spelled in code as wg_feereport; statements: delete x2, select x1
CREATE TABLE wg_feereport (
    rp_id VARCHAR(20) NOT NULL,
    rp_name VARCHAR(50),  -- GUESS
    PRIMARY KEY (rp_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- wg_feermmx: spelled in code as wg_feermmx; statements: alter x1, delete x3, select x18, update x4
CREATE TABLE wg_feermmx (
    fee_area DECIMAL(18,4) DEFAULT 0,  -- scale 4 is a guess (unit price/reading/ratio)
    fee_calgs VARCHAR(200),  -- GUESS
    fee_dotsize VARCHAR(50),  -- GUESS
    fee_jsdate VARCHAR(20),  -- GUESS
    fee_ksdate VARCHAR(20),  -- GUESS
    fee_lastsfdate VARCHAR(20),
    fee_lastsfdateupbz VARCHAR(20) DEFAULT '1',  -- DDL in frmzqsfstatus.cs:898
    fee_lastsffphid VARCHAR(50),  -- GUESS
    fee_name VARCHAR(50),  -- GUESS
    fee_no VARCHAR(50),  -- GUESS
    fee_price DECIMAL(18,4) DEFAULT 0,  -- scale 4 is a guess (unit price/reading/ratio)
    fee_sffs VARCHAR(50),  -- GUESS
    fee_sfzq VARCHAR(50),  -- GUESS
    fee_printindex VARCHAR(2) DEFAULT '00',  -- print order of the room's fee item (frmfeermmx_xg)
    fee_style VARCHAR(50),  -- GUESS
    fee_type VARCHAR(50),  -- GUESS
    fee_znjbl DECIMAL(18,4) DEFAULT 0,  -- late-fee rate per day, 4 places (frmFeeItem shows "0.0000")
    fee_zq INT DEFAULT 0,
    fee_zqdw VARCHAR(50),  -- GUESS
    feermmx_fsjzkey VARCHAR(50),  -- GUESS
    feermmx_isfsjz VARCHAR(50),  -- GUESS
    feermmx_note VARCHAR(200),  -- GUESS
    fstatus VARCHAR(50),  -- GUESS
    ml_id VARCHAR(50),  -- GUESS
    user_id VARCHAR(20),
    wfs_stepstatus VARCHAR(50)  -- GUESS
);
CREATE INDEX ix_wg_feermmx_user_id_fee_no ON wg_feermmx (user_id, fee_no);

-- wg_feestyle: spelled in code as wg_feestyle; statements: select x5
CREATE TABLE wg_feestyle (
    fee_style_no VARCHAR(50) NOT NULL,  -- GUESS
    fee_style_name VARCHAR(50),  -- GUESS
    PRIMARY KEY (fee_style_no)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- wg_feeyscx: spelled in code as wg_feeyscx; statements: delete x2, insert x2
CREATE TABLE wg_feeyscx (
    yscx_id VARCHAR(50) NOT NULL,
    city_id VARCHAR(20),
    user_id VARCHAR(20),
    yscx_total DECIMAL(18,2) DEFAULT 0,
    fph_id VARCHAR(20),
    yscx_time VARCHAR(20),
    yscx_man VARCHAR(20),
    yscx_lb VARCHAR(20),
    yscx_note VARCHAR(50),
    PRIMARY KEY (yscx_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- wg_house: spelled in code as wg_house; statements: insert x1, select x1, update x1
CREATE TABLE wg_house (
    house_id VARCHAR(20) NOT NULL,
    house_name VARCHAR(50),
    in_area DECIMAL(18,4) DEFAULT 0,  -- scale 4 is a guess (unit price/reading/ratio)
    build_area DECIMAL(18,4) DEFAULT 0,  -- scale 4 is a guess (unit price/reading/ratio)
    house_used VARCHAR(20),
    house_note VARCHAR(50),
    PRIMARY KEY (house_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- wg_logincity: spelled in code as wg_logincity; statements: delete x1
--   (only DELETEd in the visible code; the code that fills it is missing)
CREATE TABLE wg_logincity (
    city_id VARCHAR(20),  -- GUESS
    user_id VARCHAR(20)  -- GUESS
);

-- wg_meterlx: spelled in code as wg_meterlx; statements: delete x1, insert x1, select x9
CREATE TABLE wg_meterlx (
    ml_id VARCHAR(50) NOT NULL,  -- GUESS
    ml_lc VARCHAR(50),  -- GUESS
    ml_status VARCHAR(20) DEFAULT '1',  -- GUESS; insert (frmmetertype.cs:280) omits it but every list filters ml_status='1'
    PRIMARY KEY (ml_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- wg_prefeetype: spelled in code as wg_prefeetype; statements: select x3
CREATE TABLE wg_prefeetype (
    pft_id VARCHAR(50) NOT NULL,  -- GUESS
    pft_name VARCHAR(50),  -- GUESS
    PRIMARY KEY (pft_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- wg_pubset: spelled in code as wg_pubset; statements: delete x3, insert x4, select x13, update x4
CREATE TABLE wg_pubset (
    ps_id VARCHAR(20) NOT NULL,
    ps_classid VARCHAR(20),
    ps_name VARCHAR(100),
    ps_addr VARCHAR(100),
    ps_bl VARCHAR(10),  -- stored via VarChar but read as number (decimal x3, int x0)
    ps_lc VARCHAR(10),
    ps_price VARCHAR(10),
    ps_product VARCHAR(100),
    ps_read VARCHAR(10),  -- stored via VarChar but read as number (decimal x4, int x0)
    ps_status VARCHAR(2),
    ps_guige VARCHAR(100),
    ps_setid VARCHAR(20),
    ps_note VARCHAR(100),
    ps_bz VARCHAR(2),
    user_id VARCHAR(20),
    ps_lastread VARCHAR(20),  -- stored via VarChar but read as number (decimal x1, int x0)
    ps_thisread VARCHAR(20),  -- stored via VarChar but read as number (decimal x1, int x0)
    city_id VARCHAR(20),
    ml_id VARCHAR(50),  -- GUESS
    ps_thisreadtime VARCHAR(20),
    PRIMARY KEY (ps_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- wg_pubsetchange: spelled in code as wg_pubsetChange; statements: delete x1, select x2
CREATE TABLE wg_pubsetchange (
    ps_id VARCHAR(50),  -- GUESS
    psc_bl DECIMAL(18,4) DEFAULT 0,  -- GUESS; scale 4 is a guess (unit price/reading/ratio)
    psc_creatime VARCHAR(20),  -- compared with 'yyyy-MM-dd HH:mm:ss' strings (frmUserset.DeleteAndChange.cs:760)
    psc_date VARCHAR(20),  -- GUESS
    psc_id VARCHAR(20),  -- GUESS
    psc_loginid VARCHAR(20),  -- GUESS
    psc_newread DECIMAL(18,4) DEFAULT 0,  -- GUESS; scale 4 is a guess (unit price/reading/ratio)
    psc_num DECIMAL(18,4) DEFAULT 0,  -- GUESS; scale 4 is a guess (unit price/reading/ratio)
    psc_price DECIMAL(18,4) DEFAULT 0,  -- GUESS; scale 4 is a guess (unit price/reading/ratio)
    psc_qd DECIMAL(18,4) DEFAULT 0,  -- GUESS; scale 4 is a guess (unit price/reading/ratio)
    psc_status VARCHAR(20),  -- GUESS
    psc_total DECIMAL(18,2) DEFAULT 0,  -- GUESS
    psc_zd DECIMAL(18,4) DEFAULT 0,  -- GUESS; scale 4 is a guess (unit price/reading/ratio)
    rp_id VARCHAR(50)  -- GUESS
);

-- wg_pubsetread: spelled in code as wg_pubsetRead; statements: delete x1
--   (only DELETEd in the visible code; the code that fills it is missing)
CREATE TABLE wg_pubsetread (
    ps_addr VARCHAR(50),  -- GUESS
    ps_id VARCHAR(50),  -- GUESS
    ps_lc VARCHAR(50),  -- GUESS
    ps_name VARCHAR(50),  -- GUESS
    ps_setid VARCHAR(50),  -- GUESS
    psr_bl VARCHAR(20),  -- GUESS
    psr_creatime VARCHAR(50),  -- GUESS
    psr_date VARCHAR(50),  -- GUESS
    psr_id VARCHAR(20),  -- GUESS
    psr_note VARCHAR(50),  -- GUESS
    psr_num VARCHAR(20),  -- GUESS
    psr_price VARCHAR(20),  -- GUESS
    psr_qd VARCHAR(20),  -- GUESS
    psr_total VARCHAR(20),  -- GUESS
    psr_type VARCHAR(50),  -- GUESS
    psr_zd VARCHAR(20),  -- GUESS
    rp_id VARCHAR(50)  -- GUESS
);

-- wg_rpclass: spelled in code as wg_rpclass; statements: select x2
CREATE TABLE wg_rpclass (
    rpc_id VARCHAR(50) NOT NULL,  -- GUESS
    city_id VARCHAR(50),  -- GUESS
    rpc_name VARCHAR(50),  -- GUESS
    PRIMARY KEY (rpc_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- wg_rpfeenowglx: spelled in code as wg_rpfeenowglx; statements: delete x3
CREATE TABLE wg_rpfeenowglx (
    fee_no VARCHAR(50),
    rp_id VARCHAR(20),
    wglx_id VARCHAR(20)
);

-- wg_sequence: spelled in code as wg_sequence; statements: delete x1, update x3
CREATE TABLE wg_sequence (
    month_id VARCHAR(20) NOT NULL,
    seqindex VARCHAR(20),
    PRIMARY KEY (month_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- wg_smshis: spelled in code as wg_smshis; statements: delete x2
--   (only DELETEd in the visible code; the code that fills it is missing)
CREATE TABLE wg_smshis (  -- the outgoing SMS queue (SMSRec, Dataapps.SMSRec_Add; sent by taskserver)
    sms_id VARCHAR(50) NOT NULL,
    sms_classid VARCHAR(20),
    sms_distinctid VARCHAR(50),  -- the mobile number
    sms_loginid VARCHAR(20),
    sms_note VARCHAR(500),
    sms_createtime VARCHAR(20),
    sms_sendtime VARCHAR(20),
    user_id VARCHAR(20),
    route_id VARCHAR(50),
    sms_status VARCHAR(20),  -- '0' queued
    sms_creator VARCHAR(100),  -- the workstation that queued it
    PRIMARY KEY (sms_id)
);

-- wg_stepprice: spelled in code as wg_stepprice; statements: delete x3, insert x1, select x2, update x1
CREATE TABLE wg_stepprice (
    ws_id VARCHAR(50) NOT NULL,  -- GUESS
    wglx_id VARCHAR(50),  -- GUESS
    fee_no VARCHAR(50),  -- GUESS
    step_id VARCHAR(50),  -- GUESS
    ws_minp DECIMAL(18,4) DEFAULT 0,  -- GUESS; scale 4 is a guess (unit price/reading/ratio)
    ws_maxp DECIMAL(18,4) DEFAULT 0,  -- GUESS; scale 4 is a guess (unit price/reading/ratio)
    ws_price DECIMAL(18,4) DEFAULT 0,  -- GUESS; scale 4 is a guess (unit price/reading/ratio)
    ws_note VARCHAR(200),  -- GUESS
    PRIMARY KEY (ws_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- wg_stepsz: spelled in code as wg_stepsz; statements: delete x2, select x3
CREATE TABLE wg_stepsz (
    fee_no VARCHAR(50) NOT NULL,  -- GUESS
    step_id VARCHAR(50) NOT NULL,  -- GUESS
    ws_minp DECIMAL(18,4) DEFAULT 0,  -- the step table of a fee item (stepszrec), read by Basicfs.get_steptotal
    ws_maxp DECIMAL(18,4) DEFAULT 0,
    ws_price DECIMAL(18,4) DEFAULT 0,
    ws_note VARCHAR(200),
    PRIMARY KEY (fee_no, step_id)  -- frmcblr reads the steps without ORDER BY, so they come in key order
);

-- wg_sysseq: spelled in code as wg_sysseq; statements: delete x1, insert x1, select x1, update x1
CREATE TABLE wg_sysseq (
    table_id VARCHAR(50) NOT NULL,  -- e.g. T_worklog, wg_feerecs, wg_pubset
    end_index INT NOT NULL DEFAULT 99999,  -- GUESS; int.Parse; must not be NULL; wrap-around limit value guessed (5-digit serials)
    start_index INT NOT NULL DEFAULT 1,  -- updated unquoted 'set start_index=N', int.Parse; DEFAULT 1 needed because the row is created with only table_id (Dataapps.FeeRecsAndSequences.cs:446)
    PRIMARY KEY (table_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- wg_tousu: spelled in code as wg_tousu; statements: delete x2, insert x1, select x1, update x1
CREATE TABLE wg_tousu (
    ts_id VARCHAR(50) NOT NULL,  -- GUESS
    city_id VARCHAR(50),  -- GUESS
    ts_rq VARCHAR(20),
    ts_jdr VARCHAR(50),  -- GUESS
    ts_fs VARCHAR(50),  -- GUESS
    ts_lx VARCHAR(50),  -- GUESS
    ts_ren VARCHAR(50),  -- GUESS
    ts_docid VARCHAR(50),  -- GUESS
    ts_tel VARCHAR(50),  -- GUESS
    ts_depart VARCHAR(50),  -- GUESS
    ts_addr VARCHAR(200),  -- GUESS
    ts_memo VARCHAR(200),  -- GUESS
    ts_status VARCHAR(50),  -- GUESS
    ts_dorq VARCHAR(50),  -- GUESS
    ts_doren VARCHAR(50),  -- GUESS
    ts_dolx VARCHAR(50),  -- GUESS
    ts_doresp VARCHAR(200),  -- GUESS
    ts_doresult VARCHAR(200),  -- GUESS
    ts_doidea VARCHAR(200),  -- GUESS
    ts_donote VARCHAR(200),  -- GUESS
    ts_slogin VARCHAR(50),  -- GUESS
    ts_stime VARCHAR(20),
    PRIMARY KEY (ts_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- wg_userinit: spelled in code as wg_userinit; statements: delete x2, insert x1, select x77, update x7
CREATE TABLE wg_userinit (
    user_id VARCHAR(20) NOT NULL,
    user_name VARCHAR(100),
    user_address VARCHAR(100),
    user_tel VARCHAR(100),
    user_note VARCHAR(100),
    user_status VARCHAR(20),
    city_id VARCHAR(20),
    build_id VARCHAR(20),
    floor_id VARCHAR(20),
    house_id VARCHAR(20),
    wglx_id VARCHAR(20),
    tryzero DECIMAL(18,2) DEFAULT 0,  -- param Decimal; 'set tryzero=0'
    user_mobile VARCHAR(50),
    user_identifyid VARCHAR(50),
    user_bankid VARCHAR(50),
    user_qq VARCHAR(50),
    user_email VARCHAR(50),
    user_depart VARCHAR(50),
    family_name VARCHAR(50),
    family_sex VARCHAR(50),
    family_indentifyid VARCHAR(50),
    family_tel VARCHAR(50),
    family_addr VARCHAR(50),
    family_note VARCHAR(500),
    house_usage VARCHAR(20),
    build_area VARCHAR(20),  -- stored via VarChar but read as number (decimal x11, int x0)
    in_area VARCHAR(20),  -- stored via VarChar but read as number (decimal x11, int x0)
    user_listid VARCHAR(20),
    house_dyh VARCHAR(20),
    fee_ksdate VARCHAR(20),
    fee_jsdate VARCHAR(20),
    rm_srvid VARCHAR(20),
    fee_jfdate VARCHAR(20),
    fee_zxdate VARCHAR(20),
    people_num VARCHAR(20),  -- stored via VarChar but read as number (decimal x10, int x0)
    prefee_total DECIMAL(18,2) DEFAULT 0,  -- GUESS; never written in visible code; read as money
    PRIMARY KEY (user_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);
CREATE INDEX ix_wg_userinit_city_id_build_id ON wg_userinit (city_id, build_id);

-- wg_wglx: spelled in code as wg_wglx; statements: delete x2, insert x2, select x4, update x1
CREATE TABLE wg_wglx (
    wglx_id VARCHAR(20) NOT NULL,
    wglx_name VARCHAR(50),
    wglx_note VARCHAR(100),
    city_id VARCHAR(20),
    PRIMARY KEY (wglx_id)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- wglx_feeno: spelled in code as wglx_feeno; statements: delete x3, insert x3, select x5, update x2
CREATE TABLE wglx_feeno (
    wglx_id VARCHAR(20) NOT NULL,
    fee_no VARCHAR(20) NOT NULL,
    fee_name VARCHAR(50),
    fee_style VARCHAR(20),
    fee_type VARCHAR(20),
    fee_price DECIMAL(18,4) DEFAULT 0,  -- scale 4 is a guess (unit price/reading/ratio)
    fstatus VARCHAR(20),
    fee_printindex VARCHAR(2),
    fee_calgs VARCHAR(100),
    ml_id VARCHAR(20),
    fee_sffs VARCHAR(20),
    fee_zq VARCHAR(20),
    fee_zqdw VARCHAR(20),
    wfs_stepstatus VARCHAR(50),  -- GUESS
    PRIMARY KEY (wglx_id, fee_no)  -- GUESS (key inferred from WHERE/UPDATE usage)
);

-- The mistyped table name of a live UPDATE (frmfeehistory.cs: "update wg_feerec_his set ...").
CREATE VIEW wg_feerec_his AS SELECT * FROM wg_feerecs_his;

-- T-SQL functions and catalog the code calls.
DELIMITER //
-- "select getdate()": the server time, read back as System.DateTime.
CREATE FUNCTION getdate() RETURNS DATETIME NOT DETERMINISTIC NO SQL RETURN NOW()//
-- "select * from sysobjects where id = object_id('sysPrintso')" (frmfpset.cs): does the table exist?
CREATE FUNCTION object_id(n VARCHAR(128)) RETURNS BIGINT NOT DETERMINISTIC READS SQL DATA
  RETURN (SELECT CRC32(LOWER(table_name)) FROM information_schema.tables
          WHERE table_schema = DATABASE() AND LOWER(table_name) = LOWER(n) LIMIT 1)//
DELIMITER ;
CREATE VIEW sysobjects AS
  SELECT CRC32(LOWER(table_name)) AS id, table_name AS name
  FROM information_schema.tables WHERE table_schema = DATABASE();
