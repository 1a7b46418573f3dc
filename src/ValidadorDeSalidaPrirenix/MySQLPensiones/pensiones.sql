CREATE DATABASE IF NOT EXISTS pensiones;
USE pensiones;
CREATE TABLE IF NOT EXISTS b9310_pensiones (
    idPension INT AUTO_INCREMENT PRIMARY KEY,
    pension VARCHAR(50),
    estado VARCHAR(20)
);
