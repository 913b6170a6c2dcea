-- BrasaTro start-up rows (loaded after schema.sql): only what the program needs to start and log in.
-- No licence data: the program runs in its own unlicensed mode.

-- Login (frmSysLogin): user admin, password 666666 (the default the login form names),
-- stored as MD5Key.GetKeyPass("666666").
INSERT INTO sysuser (user_id, user_name, user_password, user_status) VALUES ('admin', '系统管理员', 'F379EAF3C831B04DE153469D1BEC345E', 1);
-- Its role (a login without a sysUserRole row is refused).
INSERT INTO sysrole (role_id, role_name) VALUES ('01', '系统管理员');
INSERT INTO sysuserrole (user_id, role_id) VALUES ('admin', '01');

-- Page rights of the role: every page id frmMain.ListPower and PagePower check.
INSERT INTO syspower (role_id, page_id, ipower, insertpower, deletepower, modifypower) VALUES
  ('01', 'frmBuilding', 1, 1, 1, 1),
  ('01', 'frmCarport', 1, 1, 1, 1),
  ('01', 'frmCity', 1, 1, 1, 1),
  ('01', 'frmFeeBack', 1, 1, 1, 1),
  ('01', 'frmFeeBackResp', 1, 1, 1, 1),
  ('01', 'frmFeeFormat', 1, 1, 1, 1),
  ('01', 'frmFeeItem', 1, 1, 1, 1),
  ('01', 'frmFeeMonth', 1, 1, 1, 1),
  ('01', 'frmFeeUser', 1, 1, 1, 1),
  ('01', 'frmFeeWindow', 1, 1, 1, 1),
  ('01', 'frmFeehis', 1, 1, 1, 1),
  ('01', 'frmFeehiscx', 1, 1, 1, 1),
  ('01', 'frmFeeszhz', 1, 1, 1, 1),
  ('01', 'frmPREFee', 1, 1, 1, 1),
  ('01', 'frmRepair', 1, 1, 1, 1),
  ('01', 'frmSmshis', 1, 1, 1, 1),
  ('01', 'frmSysdb', 1, 1, 1, 1),
  ('01', 'frmSysinit', 1, 1, 1, 1),
  ('01', 'frmSyspower', 1, 1, 1, 1),
  ('01', 'frmSystem', 1, 1, 1, 1),
  ('01', 'frmUser', 1, 1, 1, 1),
  ('01', 'frmUserWGlx', 1, 1, 1, 1),
  ('01', 'frmUserset', 1, 1, 1, 1),
  ('01', 'frmWorklog', 1, 1, 1, 1),
  ('01', 'frmbatchfee', 1, 1, 1, 1),
  ('01', 'frmcblr', 1, 1, 1, 1),
  ('01', 'frmcuifei_sms', 1, 1, 1, 1),
  ('01', 'frmdrawback', 1, 1, 1, 1),
  ('01', 'frmfeechongzhang', 1, 1, 1, 1),
  ('01', 'frmfeechongzhanghis', 1, 1, 1, 1),
  ('01', 'frmfeecs', 1, 1, 1, 1),
  ('01', 'frmfpset', 1, 1, 1, 1),
  ('01', 'frmkaidan', 1, 1, 1, 1),
  ('01', 'frmmetertype', 1, 1, 1, 1),
  ('01', 'frmrmstatus', 1, 1, 1, 1),
  ('01', 'frmsendmsg', 1, 1, 1, 1),
  ('01', 'frmsendmsghis', 1, 1, 1, 1),
  ('01', 'frmsendsmsnew', 1, 1, 1, 1),
  ('01', 'frmsftj_sfxm', 1, 1, 1, 1),
  ('01', 'frmsftj_ysws', 1, 1, 1, 1),
  ('01', 'frmsmscs', 1, 1, 1, 1),
  ('01', 'frmswtxcwdq', 1, 1, 1, 1),
  ('01', 'frmswtxkhht', 1, 1, 1, 1),
  ('01', 'frmswtxsfdq', 1, 1, 1, 1),
  ('01', 'frmswtxsz', 1, 1, 1, 1),
  ('01', 'frmsysbl', 1, 1, 1, 1),
  ('01', 'frmtousu', 1, 1, 1, 1),
  ('01', 'frmyscx', 1, 1, 1, 1),
  ('01', 'frmysdk', 1, 1, 1, 1),
  ('01', 'frmysdqtx', 1, 1, 1, 1),
  ('01', 'frmysdr', 1, 1, 1, 1),
  ('01', 'frmysgl', 1, 1, 1, 1),
  ('01', 'frmysyetj', 1, 1, 1, 1),
  ('01', 'frmyuangong', 1, 1, 1, 1),
  ('01', 'frmzqsfstatus', 1, 1, 1, 1);

-- A compound and the login's access to it (Dataapps.get_access_valid_cities pastes the list into
-- "city_id in(...)"; an empty list would give "in()").
INSERT INTO wg_city (city_id, city_name) VALUES ('01', '默认小区');
INSERT INTO wg_logincity (user_id, city_id) VALUES ('admin', '01');

-- sysconfig keys the program only UPDATEs (sys_key_set fails when the row is missing).
INSERT INTO sysconfig (key_id, key_value, key_note) VALUES
  ('sysFeedatasrc', '1', '应收数据来源'),
  ('sysYskxmsl', '1', '预收款项目数量'),
  ('sysYsdkskfs', '', '预收抵扣收款方式'),
  ('sysFeeyouhui', '0', '收费优惠'),
  ('sysFeezeroStatus', '0', '零收费状态'),
  ('sysFeezeroStatusXg', '0', '零收费状态修改'),
  ('sysFeeshsfee', '0', '收费审核'),
  ('sysswtxsfdq', '30', '收费到期提醒天数'),
  ('sysswtxysdq', '30', '应收到期提醒天数'),
  ('sysswtxkhhtdq', '30', '客户合同到期提醒天数'),
  ('sysswtxcwhtdq', '30', '车位合同到期提醒天数');

-- Pick lists (AppStart.setsyslbcs fills combo boxes by blcs_key; several screens select index 0).
INSERT INTO sysblcs (blcs_id, blcs_key, blcs_value, blcs_note, blcs_index) VALUES
  ('user_status01', 'user_status', '已入住', '', '001'),
  ('user_status02', 'user_status', '空置', '', '002'),
  ('house_usage01', 'house_usage', '住宅', '', '001'),
  ('house_usage02', 'house_usage', '商铺', '', '002'),
  ('house_type01', 'house_type', '普通住宅', '', '001'),
  ('wglx_id01', 'wglx_id', '住宅', '', '001'),
  ('payment01', 'payment', '现金', '', '001'),
  ('payment02', 'payment', '银行转账', '', '002'),
  ('ts_fs01', 'ts_fs', '电话', '', '001'),
  ('ts_fs02', 'ts_fs', '来访', '', '002'),
  ('ts_status01', 'ts_status', '未处理', '', '001'),
  ('ts_status02', 'ts_status', '已处理', '', '002'),
  ('kh_myd01', 'kh_myd', '满意', '', '001'),
  ('kh_myd02', 'kh_myd', '不满意', '', '002'),
  ('repare_lb01', 'repare_lb', '水电维修', '', '001'),
  ('repare_lb02', 'repare_lb', '土建维修', '', '002'),
  ('kh_lb01', 'kh_lb', '业主', '', '001'),
  ('kh_lb02', 'kh_lb', '租户', '', '002');

-- Fee calculation styles (frmFeeItem/frmfeeitemwh list them by name; the fee code tests the numbers:
-- 01 meter reading, 02 building area, 03 inner area, 04 price as is, 05 formula).
INSERT INTO wg_feestyle (fee_style_no, fee_style_name) VALUES
  ('01', '抄表计费'),
  ('02', '建筑面积计费'),
  ('03', '套内面积计费'),
  ('04', '默认计费'),
  ('05', '公式计费');

-- Id sequences (Dataapps.getsequence): start_index 0 so the first id issued ends in 00001.
INSERT INTO wg_sysseq (table_id, start_index, end_index) VALUES
  ('T_worklog', 0, 99999),
  ('dbbackup', 0, 99999),
  ('wg_fee_bad', 0, 99999),
  ('wg_feerecs', 0, 99999),
  ('wg_feerecs_his', 0, 99999),
  ('wg_pubset', 0, 99999),
  ('wg_pubsetChange', 0, 99999),
  ('wg_tousu', 0, 99999);
