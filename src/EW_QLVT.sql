CREATE TABLE Bo_Phan (
	MaBP nvarchar(50) NOT NULL PRIMARY KEY,
	TenBP nvarchar(255)
);
CREATE TABLE LoaiTB (
	Ma_LoaiTB nvarchar(50) NOT NULL PRIMARY KEY,
	Ten_LoaiTB nvarchar(255)
);
CREATE TABLE Nha_Cung_Cap (
	Ma_NCC int NOT NULL PRIMARY KEY,
	Ten_NCC nvarchar(255),
	Dia_Chi_NCC nvarchar(255),
	SDT_NCC nvarchar(50),
	MST_NCC nvarchar(50)
);
CREATE TABLE DM_Nhanvien (
	MaNV nvarchar(50) NOT NULL PRIMARY KEY,
	Tennhanvien nvarchar(255),
	Tel nvarchar(50),
	Chuc_vu nvarchar(255),
	MaKP nvarchar(50)
);
CREATE TABLE DM_Kho (
	MaKho int NOT NULL PRIMARY KEY,
	TenKho nvarchar(255)
);
CREATE TABLE DM_Taisan (
	MaTS nvarchar(50) NOT NULL PRIMARY KEY,
	Tentaisan nvarchar(255),
	Model nvarchar(255),
	[S/N] nvarchar(255),
	Ma_NCC int,
	Ngay_Nhap datetime,
	Ngay_Het_Han_BH datetime,
	Hinh_Thuc_BH nvarchar(255),
	Ghi_Chu nvarchar(255),
	Ma_Kho int,
	MaLoaiTS nvarchar(50),
	MaNV_SoHuu_TS nvarchar(50)
);
